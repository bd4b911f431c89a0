using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.Script.Serialization;

/// <summary>
/// The look-up that CallAjax calls while a user types: runs the "$"-joined query (table with its
/// filter, fields, where, group by, order by) with '%RequestLetter%' standing for what was typed,
/// and answers at most 10 rows of [text, value] as JSON.
/// </summary>
public class GenericAjaxList : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        string[] Parts = context.Request.Form["query"].Split('$');
        string Query = "select " + Parts[1].Trim() + " from " + Parts[0].Trim();
        if (Parts[2].Trim() != "") Query += " where " + Parts[2].Trim();
        if (Parts[3].Trim() != "") Query += " group by " + Parts[3].Trim();
        if (Parts[4].Trim() != "") Query += " order by " + Parts[4].Trim();

        DBEngine oDBEngine = new DBEngine(ConfigurationManager.AppSettings["DBConnectionDefault"]);
        DbCommand Command = oDBEngine.NewCommand(Query.Replace("'%RequestLetter%'", "@RequestLetter"), CommandType.Text);
        DBEngine.AddParameter(Command, "@RequestLetter", "%" + context.Request.Form["letter"] + "%");
        DataTable Dt = oDBEngine.Fill(Command).Tables[0];
        List<string[]> Rows = new List<string[]>();
        for (int i = 0; i < Dt.Rows.Count && i < 10; i++)
            Rows.Add(new string[] { Dt.Rows[i][0].ToString(), Dt.Rows[i][Dt.Columns.Count > 1 ? 1 : 0].ToString() });
        context.Response.ContentType = "application/json";
        context.Response.Write(new JavaScriptSerializer().Serialize(Rows));
    }
}
