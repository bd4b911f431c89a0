using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

/// <summary>
/// Runs SQL through the ADO.NET provider named in appSettings "DBProviderName" (System.Data.Common
/// only), on the connection string given. GenericMethod and GenericStoreProcedure run their SQL
/// through this class too.
/// </summary>
public class DBEngine
{
    string ConnectionString;

    public DBEngine(string connectionString)
    {
        ConnectionString = connectionString;
    }

    /// <summary>select fields from table, with " where ..." only when a filter is given.</summary>
    public DataTable GetDataTable(string table, string fields, string where)
    {
        string query = "select " + fields + " from " + table;
        if (!string.IsNullOrEmpty(where))
            query = query + " where " + where;
        return GetDataTable(query);
    }

    public DataTable GetDataTable(string query)
    {
        return Fill(NewCommand(query, CommandType.Text)).Tables[0];
    }

    /// <summary>The database server's date and time.</summary>
    public DateTime GetDate()
    {
        return Convert.ToDateTime(GetDataTable("select CURRENT_TIMESTAMP").Rows[0][0]);
    }

    /// <summary>A command on a new, still closed connection.</summary>
    internal DbCommand NewCommand(string commandText, CommandType commandType)
    {
        DbConnection connection = Factory().CreateConnection();
        connection.ConnectionString = ConnectionString;
        DbCommand command = connection.CreateCommand();
        command.CommandText = commandText;
        command.CommandType = commandType;
        return command;
    }

    /// <summary>Every result set of the command, in order; the connection is closed after.</summary>
    internal DataSet Fill(DbCommand command)
    {
        using (command.Connection)
        {
            DbDataAdapter adapter = Factory().CreateDataAdapter();
            adapter.SelectCommand = command;
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            return ds;
        }
    }

    /// <summary>Runs the command and returns the number of rows it changed.</summary>
    internal int Execute(DbCommand command)
    {
        using (command.Connection)
        {
            command.Connection.Open();
            return command.ExecuteNonQuery();
        }
    }

    internal static DbParameter AddParameter(DbCommand command, string name, object value)
    {
        DbParameter parameter = command.CreateParameter();
        parameter.ParameterName = name;
        parameter.Value = value;
        command.Parameters.Add(parameter);
        return parameter;
    }

    static DbProviderFactory Factory()
    {
        return DbProviderFactories.GetFactory(ConfigurationManager.AppSettings["DBProviderName"]);
    }
}
