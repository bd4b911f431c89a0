using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.UI;

/// <summary>
/// Data look-ups shared by the pages (run through DBEngine on the default connection), the
/// look-up query strings of the education, geographical code and language boxes, and the
/// PreInit set-up of a page.
/// </summary>
public class GenericMethod
{
    public enum WhichCall { MasterPage, ApplyTheme, SessionSet }

    DBEngine oDBEngine = new DBEngine(ConfigurationManager.AppSettings["DBConnectionDefault"]);

    public DataTable GetDataTable(string table, string fields, string where)
    {
        return oDBEngine.GetDataTable(table, fields, where);
    }

    public DataTable GetDataTable(string query)
    {
        return oDBEngine.GetDataTable(query);
    }

    public DateTime GetDate()
    {
        return oDBEngine.GetDate();
    }

    /// <summary>update table set ... where ...; returns the number of rows changed.</summary>
    public int Update_Table(string table, string set, string where)
    {
        return oDBEngine.Execute(oDBEngine.NewCommand("update " + table + " set " + set + " where " + where, CommandType.Text));
    }

    /// <summary>Runs the procedure with one parameter @Parameters holding the whole string.</summary>
    public void CallGeneric_StoreProcedure(string procedureName, string parameters)
    {
        DbCommand command = oDBEngine.NewCommand(procedureName, CommandType.StoredProcedure);
        DBEngine.AddParameter(command, "@Parameters", parameters);
        oDBEngine.Execute(command);
    }

    /// <summary>The company's exchange segments with the given TM code; column 6 is exch_internalid.</summary>
    public DataTable GetCompanyDetail(string company, string segment)
    {
        DbCommand command = oDBEngine.NewCommand("select cmp_internalid, cmp_name, exch_compId, exch_exchId, exch_segmentId, exch_TMCODE, exch_internalid from tbl_master_company, tbl_master_companyexchange where cmp_internalid=exch_compId and cmp_internalid=@company and exch_TMCODE=@segment", CommandType.Text);
        DBEngine.AddParameter(command, "@company", company);
        DBEngine.AddParameter(command, "@segment", segment);
        return oDBEngine.Fill(command).Tables[0];
    }

    public string GetEducationData()
    {
        return StaticDataQuery("Education");
    }

    public string GetGeographicalData()
    {
        return StaticDataQuery("Geographical Code");
    }

    public string GetLanguageData()
    {
        return StaticDataQuery("Language");
    }

    /// <summary>
    /// The "$"-joined query that BindAjaxList(Table, Fields, Where, OrderBy, GroupBy, TextBox)
    /// builds, apostrophes already escaped for the onkeyup script: the description is shown and
    /// "ID~TypeCode" goes to the box's _hidden field, as for the other static-data boxes.
    /// </summary>
    string StaticDataQuery(string fieldName)
    {
        string table = "Master_CdslStaticDataCode where CdslStaticData_FieldName ='" + fieldName + "' and CdslStaticData_Description like '%RequestLetter%'";
        string fields = "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField";
        string query = table + " $" + fields + " $" + "" + " $" + "" + "$" + "";
        return query.Replace("'", "\\'");
    }

    /// <summary>
    /// Called in Page_PreInit. MasterPage and ApplyTheme set the current page's master page and
    /// theme. SessionSet removes each named session key, so a page opened anew starts without
    /// the values an earlier visit left.
    /// </summary>
    public void PageInitializer(WhichCall call, string[] parameters)
    {
        Page page = (Page)HttpContext.Current.Handler;
        if (call == WhichCall.MasterPage)
            page.MasterPageFile = "~/CDSL.master";
        if (call == WhichCall.ApplyTheme)
            page.Theme = "CDSL";
        if (call == WhichCall.SessionSet)
        {
            foreach (string key in parameters)
                HttpContext.Current.Session.Remove(key);
        }
    }
}
