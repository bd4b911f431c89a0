using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using Xunit;

/// <summary>The site as a user meets it: sign-in, the Create page's lists and its look-ups.</summary>
public class SiteTests
{
    [Fact]
    public void SignInOpensTheCreatePageWithItsListsFromTheDatabase()
    {
        Site site = Site.SignIn("1", "F");
        Assert.Contains("Signed in as 1, profile F", site.Html);

        site.Open("DP/CDSL/User/ELRONO_CreateDPAccount.aspx");
        Assert.Contains("Kolkata", site.Options("ComboNomineeCity"));
        Assert.Contains("West Bengal", site.Options("ComboGurdianState"));
        Assert.Matches("id=\"ComboNomineeState\"[^>]*>\\s*(<option[^>]*>[^<]*</option>\\s*)*<option [^>]*selected=\"selected\">West Bengal<", site.Html);
        Assert.Equal("India", site.Options("ComboNomGurdianCountry")[0]);
        Assert.NotEmpty(site.Options("ComboPanExempt3"));
    }

    [Fact]
    public void ApplicationNumberLookUpAnswersAtMostTenMatchingRows()
    {
        Site site = Site.SignIn("1", "F");
        site.Open("DP/CDSL/User/ELRONO_CreateDPAccount.aspx");
        string onkeyup = Regex.Match(site.Html, "id=\"TxtApliNo\"[^>]*|onkeyup=\"[^\"]*\"[^>]*id=\"TxtApliNo\"").Value;
        string query = Regex.Match(System.Web.HttpUtility.HtmlDecode(onkeyup), "event,'(.*)'\\)").Groups[1].Value.Replace("\\'", "'");

        var rows = new JavaScriptSerializer().Deserialize<string[][]>(site.PostAjax("GenericAjaxList.ashx", query, "APP10"));
        Assert.Equal(10, rows.Length);
        Assert.All(rows, r => Assert.Equal(r[0] + "!F" + r[0].Substring(3), r[1]));
        Assert.Empty(new JavaScriptSerializer().Deserialize<string[][]>(site.PostAjax("GenericAjaxList.ashx", query, "NOSUCH")));
    }
}
