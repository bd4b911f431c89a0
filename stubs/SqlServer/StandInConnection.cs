// Stand-in for SQL Server's connection (SqlConnection): hands on to a MySqlConnector connection.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServerStandIn
{
    /// <summary>
    /// Every call goes to a MySqlConnector connection, so the connection string must be one
    /// MySqlConnector parses, not SQL Server's, and it always gets user variables allowed and
    /// backslash escapes off.
    /// </summary>
    public sealed class StandInConnection : DbConnection
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();
        private string connectionString = "";

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                // T-SQL batches use @variables that are not parameters; the server runs with
                // NO_BACKSLASH_ESCAPES, so parameter values must not escape backslashes.
                var builder = new MySqlConnectionStringBuilder(connectionString) { AllowUserVariables = true, NoBackslashEscapes = true };
                Inner.ConnectionString = builder.ConnectionString;
            }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
