using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

/// <summary>
/// Runs a stored procedure whose parameters come as strings "name|type|size|value|direction".
/// Type and direction are names or numbers of the enums below (the Authorize page sends numbers),
/// so the order of the enum members must stay as it is.
/// </summary>
public class GenericStoreProcedure
{
    public enum ParamDBType { AnsiString, String, VarcharKey, Int, Date, DateTime, Datetime }

    /// <summary>Every parameter is an input. Varchar sends the value as text whatever its type.</summary>
    public enum ParamType { Input, In, Varchar }

    /// <summary>Every result set of the procedure, in order.</summary>
    public DataSet Procedure_DataSet(string[] parameters, string procedureName)
    {
        DBEngine oDBEngine = new DBEngine(ConfigurationManager.AppSettings["DBConnectionDefault"]);
        DbCommand command = oDBEngine.NewCommand(procedureName, CommandType.StoredProcedure);
        AddParameters(command, parameters);
        return oDBEngine.Fill(command);
    }

    /// <summary>
    /// Adds one input parameter "@name" per string. Only the value can hold a '|', so it is taken
    /// as everything between the size and the last '|'. A size of -1 (unbounded) or 0 sets no size.
    /// Dates come as yyyy-MM-dd or as a DateTime written in the current culture; an empty date is
    /// sent as NULL, any other empty value as an empty string.
    /// </summary>
    public void AddParameters(DbCommand command, string[] parameters)
    {
        foreach (string parameter in parameters)
        {
            string[] part = parameter.Split(new char[] { '|' }, 4);
            int last = part[3].LastIndexOf('|');
            string value = part[3].Substring(0, last);
            ParamDBType type = (ParamDBType)Enum.Parse(typeof(ParamDBType), part[1]);
            ParamType direction = (ParamType)Enum.Parse(typeof(ParamType), part[3].Substring(last + 1));

            DbParameter dbParameter = DBEngine.AddParameter(command, "@" + part[0], value);
            dbParameter.Direction = ParameterDirection.Input;
            if (direction == ParamType.Varchar || type == ParamDBType.AnsiString || type == ParamDBType.VarcharKey)
            {
                dbParameter.DbType = DbType.AnsiString;
            }
            else if (type == ParamDBType.String)
            {
                dbParameter.DbType = DbType.String;
            }
            else if (type == ParamDBType.Int)
            {
                dbParameter.DbType = DbType.Int32;
                dbParameter.Value = Convert.ToInt32(value);
            }
            else
            {
                dbParameter.DbType = type == ParamDBType.Date ? DbType.Date : DbType.DateTime;
                if (value == "")
                    dbParameter.Value = DBNull.Value;
                else
                    dbParameter.Value = Convert.ToDateTime(value);
            }
            int size = Convert.ToInt32(part[2]);
            if (size > 0)
                dbParameter.Size = size;
        }
    }
}
