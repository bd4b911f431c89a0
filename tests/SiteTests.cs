/*
 * Checks sign-in and the Create page's drop-downs filled from the database, all through Site. It
 * also checks that user pages opened with no sign-in answer a SignOff script. Those requests use a
 * new Site whose cookies hold no session.
 */
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The site as a user meets it: sign-in, the Create page's lists, and pages opened without signing in.</summary>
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
        // West Bengal must be the selected option of the nominee state list, not merely one of its
        // options.
        Assert.Matches("id=\"ComboNomineeState\"[^>]*>\\s*(<option[^>]*>[^<]*</option>\\s*)*<option [^>]*selected=\"selected\">West Bengal<", site.Html);
        Assert.Equal("India", site.Options("ComboNomGurdianCountry")[0]);
        Assert.NotEmpty(site.Options("ComboPanExempt3"));
    }

    [Fact]
    public void PagesOpenedWithoutSignInSignOff()
    {
        foreach (string page in new[] { "ELRONO_CreateDPAccount.aspx", "ELRONO_VerifyDPAccount.aspx", "ELRONO_VerifyEditDPAccount.aspx?flid=Single_APP1001_COR0000001_F&frm=" })
            Assert.Contains("<script>SignOff();</script>", new Site().Open("DP/CDSL/User/" + page));
    }
}
