using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using MySqlConnector;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A user of the running site (./start.sh): signs in, opens pages, posts back and calls back.</summary>
class Site
{
    public const string Root = "http://127.0.0.1:8080/";
    readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
    public string Html, CallbackHtml;
    /// <summary>The site's folder of drafts, beside the tests in the repository.</summary>
    public static readonly string Drafts = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../web/DP/CDSL/CDSLDoc"));
    string path;

    /// <summary>Signs in, then opens the page of DP/CDSL/User when one is given.</summary>
    public static Site SignIn(string user, string profile, string page = null)
    {
        var site = new Site();
        site.Open("Default.aspx");
        site.Post(new Dictionary<string, string> { { "CmbUser", user }, { "CmbProfile", profile }, { "BtnSignIn", "Sign in" } });
        if (page != null) site.Open("DP/CDSL/User/" + page);
        return site;
    }

    public string Open(string page)
    {
        path = page;
        return Html = client.GetStringAsync(Root + page).Result;
    }

    /// <summary>Posts the page's form as it stands, with the given fields changed.</summary>
    public HttpResponseMessage Post(Dictionary<string, string> changes)
    {
        var fields = Form(Html);
        foreach (var c in changes) fields[c.Key] = c.Value;
        var response = client.PostAsync(Root + path, new FormUrlEncodedContent(fields)).Result;
        if (response.Content.Headers.ContentType.MediaType == "text/html") Html = response.Content.ReadAsStringAsync().Result;
        return response;
    }

    /// <summary>An ASP.NET client callback to the control; answers its JSProperties and sets Html to its content.</summary>
    public Dictionary<string, object> Callback(string control, string parameter, Dictionary<string, string> changes = null)
    {
        var fields = Form(Html);
        foreach (var c in changes ?? new Dictionary<string, string>()) fields[c.Key] = c.Value;
        fields["__CALLBACKID"] = control;
        fields["__CALLBACKPARAM"] = parameter;
        string answer = client.PostAsync(Root + path, new FormUrlEncodedContent(fields)).Result.Content.ReadAsStringAsync().Result;
        var result = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(answer.Substring(answer.IndexOf('|') + 1));
        CallbackHtml = (string)result["html"];
        return (Dictionary<string, object>)result["props"];
    }

    public string PostAjax(string handler, string query, string letter)
    {
        var fields = new Dictionary<string, string> { { "query", query }, { "letter", letter } };
        return client.PostAsync(Root + handler, new FormUrlEncodedContent(fields)).Result.Content.ReadAsStringAsync().Result;
    }

    /// <summary>What a browser would post: text and hidden inputs, ticked boxes, chosen options.</summary>
    public static Dictionary<string, string> Form(string html)
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(html, "<input [^>]*>"))
        {
            string type = Attr(m.Value, "type"), name = Attr(m.Value, "name");
            if (name == null || type == "submit" || type == "button" || ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked"))) continue;
            fields[name] = Attr(m.Value, "value") ?? "";
        }
        foreach (Match m in Regex.Matches(html, "<select [^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var option = Regex.Match(m.Groups[1].Value, "<option [^>]*selected[^>]*>");
            if (option.Success) fields[Attr(m.Value, "name")] = Attr(option.Value, "value");
        }
        return fields;
    }

    public static string Attr(string tag, string name)
    {
        var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
        return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    /// <summary>The texts of a select's options.</summary>
    public List<string> Options(string id)
    {
        var select = Regex.Match(Html, "<select [^>]*id=\"" + id + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline).Groups[1].Value;
        return Regex.Matches(select, "<option[^>]*>(.*?)</option>").Cast<Match>().Select(m => HttpUtility.HtmlDecode(m.Groups[1].Value)).ToList();
    }
}

/// <summary>The site's database, for the rows a test needs that another page would make.</summary>
static class Db
{
    public static void Execute(string sql, params object[] values)
    {
        Scalar(sql, values);
    }

    public static object Scalar(string sql, params object[] values)
    {
        using (var connection = new MySqlConnection("Server=127.0.0.1;Database=cdsl;User ID=cdsl;Password=cdsl"))
        using (var command = new MySqlCommand(sql, connection))
        {
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
            connection.Open();
            return command.ExecuteScalar();
        }
    }
}

/// <summary>Entries made as the Create page makes them, for the pages that take them further.</summary>
static class Entries
{
    /// <summary>Removes every draft, log file and account of the application.</summary>
    public static void Clear(string application)
    {
        foreach (string folder in new[] { Site.Drafts, Site.Drafts.Replace("CDSLDoc", "CDSLLog") })
            foreach (string file in System.IO.Directory.GetFiles(folder, "CDSLReg_" + application + "_*")) System.IO.File.Delete(file);
        Db.Execute("delete from Trans_CDSLOfflineAccount where KRAAplicatnNo = @p0", application);
    }

    /// <summary>A submitted entry of the application by the user and profile, its user-defined field 1 as given.</summary>
    public static void Saved(string user, string profile, string application, string userField)
    {
        Site site = Site.SignIn(user, profile, "ELRONO_CreateDPAccount.aspx");
        site.Callback("CbpNameAddress", "BindFrstHolder~" + application + "~ ");
        site.Callback("CbpUserDefined", "SaveUserField", new Dictionary<string, string> { { "TxtUsrTxt1", userField } });
        site.Callback("CbpPOADtls", "SaveAll");
    }

    /// <summary>A submitted entry verified on the Verify page; answers the account's id.</summary>
    public static string Verified(string application)
    {
        Clear(application);
        Saved("1", "F", application, "walk-in");
        Site site = Site.SignIn("3", "F", "ELRONO_VerifyDPAccount.aspx");
        site.Callback("ctl00$ContentPlaceHolder1$GvVerified", "SingleFormVerify~" + application + "~COR0000001");
        return Db.Scalar("select CdslOfflineAccount_ID from Trans_CDSLOfflineAccount where KRAAplicatnNo = @p0", application).ToString();
    }

    /// <summary>A verified account authorized by users 1 and 2 on the Authorize page; answers its id.</summary>
    public static string Authorized(string application)
    {
        string id = Verified(application);
        foreach (string user in new[] { "1", "2" })
        {
            Site site = Site.SignIn(user, "F", "ELRONO_AuthorizeDPAccount.aspx");
            site.Callback("GvAuthRecord", "Update", new Dictionary<string, string> { { "GvAuthRecord$sel", id } });
        }
        return id;
    }
}
