// Stand-in for SQL Server's command (SqlCommand): hands on to a MySqlConnector command, turning
// the T-SQL text into MariaDB's just before it runs. Stored-procedure calls pass through by name.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServerStandIn
{
    public sealed class StandInCommand : DbCommand
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private StandInConnection connection;
        private string text = "";

        public override string CommandText { get { return text; } set { text = value ?? ""; } }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (StandInConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (MySqlTransaction)value; } }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new MySqlParameter(); }

        public override int ExecuteNonQuery() { Ready(); return inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { Ready(); return inner.ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { Ready(); return inner.ExecuteReader(behavior); }

        /// <summary>
        /// Sets the inner command to the statement whose result is the command's result; the
        /// statements before it (a T-SQL batch's declare and assigning selects) run first and
        /// return no rows, as in SQL Server.
        /// </summary>
        private void Ready()
        {
            if (CommandType != CommandType.Text)
            {
                inner.CommandText = text;
                return;
            }
            List<string> statements = TSqlToMariaDb.Translate(text);
            for (int i = 0; i < statements.Count - 1; i++)
            {
                inner.CommandText = statements[i];
                inner.ExecuteNonQuery();
            }
            inner.CommandText = statements[statements.Count - 1];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
