// Stand-in for SQL Server's ADO.NET provider (System.Data.SqlClient): a DbProviderFactory whose
// connection and data adapter hand on to MariaDB through MySqlConnector.
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() { return new StandInConnection(); }
        public override DbDataAdapter CreateDataAdapter() { return new StandInDataAdapter(); }
    }

    public sealed class StandInDataAdapter : DbDataAdapter { }
}
