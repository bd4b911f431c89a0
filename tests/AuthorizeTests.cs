/*
 * Drives the Authorize page as signed-in users of profile F, posting grid callbacks through Site
 * and checking the returned HTML, JS properties and the account table. Each test starts from an
 * account that Entries.Verified rebuilds: its drafts are cleared, user 1 submits it and user 3
 * verifies it. Authorize posts the chosen ids as the grid selection with the Update parameter. The
 * tests then call the grid back again to see how the list, messages and record choice respond.
 */
using System.Collections.Generic;
using Xunit;

/// <summary>The Authorize page's jobs (A1 to A3) on accounts verified through the Verify page.</summary>
public class AuthorizeTests
{
    static Site Open(string user)
    {
        return Site.SignIn(user, "F", "ELRONO_AuthorizeDPAccount.aspx");
    }

    static Dictionary<string, object> Authorize(string user, params string[] ids)
    {
        // Each call signs in afresh, so the authorization counts for that user. Several ids become
        // one comma-separated selection; for example ids 12 and 15 post 12,15.
        return Open(user).Callback("GvAuthRecord", "Update", new Dictionary<string, string> { { "GvAuthRecord$sel", string.Join(",", ids) } });
    }

    [Fact]
    public void A1_ListShowsTheRangeWithoutCheckBoxesWhereThisUserAuthorized()
    {
        string id = Entries.Verified("APP1011");
        Site site = Open("1");
        site.Callback("GvAuthRecord", "Show");
        Assert.Contains("data-dxkey=\"" + id + "\"", site.CallbackHtml);
        // Before authorization the row shows the application cell, then four more cells, then
        // Pending in red.
        Assert.Matches("APP1011</td>(<td>[^<]*</td>){4}<td style=\"color:Red;\">Pending</td>", site.CallbackHtml);

        // Authorization runs in a separate session. When the first session calls Show again, the
        // row is gone from its list and the once-only notice appears.
        Authorize("1", id);
        site.Callback("GvAuthRecord", "Show");
        Assert.DoesNotContain("data-dxkey=\"" + id + "\"", site.CallbackHtml);
        Assert.Contains("You Can Authorize Only Once.", site.CallbackHtml);
    }

    [Fact]
    public void A2_SelectedAccountsAreAuthorizedOncePerUser()
    {
        string first = Entries.Verified("APP1006"), second = Entries.Verified("APP1007");
        Authorize("1", first, second);
        Assert.Equal(2L, Db.Scalar("select count(*) from Trans_CDSLOfflineAccount where CdslOfflineAccount_AuthorizeUser1 = 1 and KRAAplicatnNo in ('APP1006', 'APP1007')"));

        // A second authorization by the same user is refused with a message in cpmsgshow instead
        // of being counted again.
        Assert.Equal("You have already authorized the selected account(s).", Authorize("1", first)["cpmsgshow"]);
        Authorize("2", first);
        Site site = Open("3");
        // User 3 chooses records of type A. The first account, authorized by users 1 and 2, shows
        // Authorized in green; the second, authorized only by user 1, is absent.
        site.Callback("GvAuthRecord", "A", new Dictionary<string, string> { { "CmbRecordChoser", "A" } });
        Assert.Matches("APP1006</td>(<td>[^<]*</td>){4}<td style=\"color:Green;\">Authorized</td>", site.CallbackHtml);
        Assert.DoesNotContain("APP1007", site.CallbackHtml);
    }

    [Fact]
    public void A3_FilterRowIsShownAndCleared()
    {
        Entries.Verified("APP1012");
        Site site = Open("1");
        // Parameter s puts the filter row on. Posting the filter-row flag with All clears it,
        // while the application filter 1012 still finds the row.
        site.Callback("GvAuthRecord", "s");
        Assert.Contains("data-dxfilter", site.CallbackHtml);
        site.Callback("GvAuthRecord", "All", new Dictionary<string, string> { { "GvAuthRecord$filterrow", "1" }, { "GvAuthRecord$f$ApplicationNo", "1012" } });
        Assert.DoesNotContain("data-dxfilter", site.CallbackHtml);
        Assert.Contains("APP1012", site.CallbackHtml);
    }

    [Fact]
    public void EmptyListSaysSoByRecordChoice()
    {
        var range = new Dictionary<string, string> { { "dtDate", "2020-01-01" }, { "dtToDate", "2020-01-02" }, { "CmbRecordChoser", "L" } };
        // An empty date range with choice L reports nullvalue in cpEmpty.
        Assert.Equal("nullvalue", Open("1").Callback("GvAuthRecord", "L", range)["cpEmpty"]);
        range["CmbRecordChoser"] = "U";
        // Choice U reports nullvalue in cpEmptyoth instead and leaves cpEmpty as an empty string.
        var props = Open("1").Callback("GvAuthRecord", "U", range);
        Assert.Equal("nullvalue", props["cpEmptyoth"]);
        Assert.Equal("", props["cpEmpty"]);
    }
}
