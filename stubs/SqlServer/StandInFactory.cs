// Stand-in for SQL Server's ADO.NET provider (System.Data.SqlClient): a DbProviderFactory whose
// connection, command, parameter and data adapter hand on to MariaDB through MySqlConnector.
using System.Data.Common;
using MySqlConnector;

namespace SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() { return new StandInConnection(); }
        public override DbCommand CreateCommand() { return new StandInCommand(); }
        public override DbParameter CreateParameter() { return new MySqlParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new StandInDataAdapter(); }
    }

    public sealed class StandInDataAdapter : DbDataAdapter { }
}
