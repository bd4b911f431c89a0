using System.Text.RegularExpressions;
using Xunit;

/// <summary>The site as a user meets it: sign-in and the Create page's lists.</summary>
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
}
