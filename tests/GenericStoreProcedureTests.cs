/*
 * Checks how GenericStoreProcedure.AddParameters turns a pipe-separated string of name, type,
 * size, value and direction into a SqlParameter. Read adds one string to a fresh command and
 * asserts that exactly one parameter results. The cases give types and directions by name or by
 * number, a value that itself contains pipes, and an empty value that becomes DBNull. A further
 * test round-trips a date written in the current culture.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

public class GenericStoreProcedureTests
{
    static DbParameter Read(string parameter)
    {
        SqlCommand command = new SqlCommand();
        new GenericStoreProcedure().AddParameters(command, new[] { parameter });
        return Assert.Single(command.Parameters.Cast<DbParameter>());
    }

    public static readonly object[][] Cases =
    {
        // enum names (Create and Verify pages)
        new object[] { "FetchType|AnsiString|10|Add|Input", "@FetchType", DbType.AnsiString, 10, "Add" },
        new object[] { "CDSLXML|VarcharKey|-1|<a>x|y</a>|In", "@CDSLXML", DbType.AnsiString, null, "<a>x|y</a>" },
        new object[] { "PageSize|Int|0|10|Input", "@PageSize", DbType.Int32, 0, 10 },
        new object[] { "DOB|DateTime|0||Input", "@DOB", DbType.DateTime, 0, DBNull.Value },
        // enum numbers (Authorize page): Date = 4, String = 1, In = 1
        new object[] { "ids|1|-1|12,15|1", "@ids", DbType.String, null, "12,15" },
        // Export page: Int with direction Varchar sends the text as it is
        new object[] { "ids|Int|-1|Screen|Varchar", "@ids", DbType.AnsiString, null, "Screen" },
    };

    [Theory]
    [MemberData(nameof(Cases))]
    public void EachParameterStringBecomesOneInputParameter(string parameter, string name, DbType type, int? size, object value)
    {
        // size null: none set (-1, unbounded), so SqlParameter reports the value's length
        DbParameter p = Read(parameter);
        // For example, value 12,15 expects Size 5, its length.
        Assert.Equal(new object[] { name, type, size ?? p.Value.ToString().Length, value, ParameterDirection.Input },
                     new object[] { p.ParameterName, p.DbType, p.Size, p.Value, p.Direction });
    }

    [Fact]
    public void ADateTimeWrittenInTheCurrentCultureIsReadBack()
    {
        DateTime date = new DateTime(2026, 12, 1, 14, 30, 0);
        // The concatenation formats the date in the current culture, and the parameter must parse
        // it back to the same instant.
        Assert.Equal(date, Read("fromdate|4|20|" + date + "|1").Value);
    }
}
