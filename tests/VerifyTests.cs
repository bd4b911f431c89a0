/*
 * Tests the Verify page through the shared Site, Entries and Db helpers, on entries saved through
 * the Create page. Each test first clears its own application numbers, saves maker, checker or
 * single entries, and then signs in to drive grid callbacks or posts. It then checks the callback
 * properties, the database rows, and the draft and log files. Single entries appear in the
 * single-verification list, while maker/checker pairs appear in the double-verification list.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

/// <summary>The Verify page's jobs (V1 to V4) on entries made through the Create page.</summary>
public class VerifyTests
{
    /// <summary>
    /// Postback name of the verification grid, used as the callback target by most tests.
    /// </summary>
    const string Grid = "ctl00$ContentPlaceHolder1$GvVerified";

    /// <summary>
    /// Signs in with the given profile straight onto the Verify page and returns the session used
    /// for the callbacks.
    /// </summary>
    static Site Open(string profile)
    {
        return Site.SignIn("3", profile, "ELRONO_VerifyDPAccount.aspx");
    }

    static bool Logged(string application, string profile)
    {
        // Looks in the CDSLLog folder beside Drafts, so APP1002 with F matches
        // "CDSLReg_APP1002_COR0000001_F_*". It is true only for exactly one match, so both a
        // missing log and a duplicate log fail.
        return Directory.GetFiles(Path.Combine(Site.Drafts, "../CDSLLog"), "CDSLReg_" + application + "_COR0000001_" + profile + "_*").Length == 1;
    }

    [Fact]
    public void V1_SingleAndDoubleListsShowEntriesAndWhetherMakerAndCheckerMatch()
    {
        // Clearing all three applications first makes the list contents depend only on the entries
        // saved below.
        foreach (string app in new[] { "APP1001", "APP1008", "APP1009" }) Entries.Clear(app);
        // The doubled quote is SQL escaping, so the stored form number becomes F1001'"<b>, a value
        // that tests escaping in the rendered script.
        Db.Execute("update Master_KYCMain set KYCMain_DocNo = 'F1001''\"<b>' where KYCMain_ApplicationNumber = 'APP1001'");
        try
        {
            Entries.Saved("1", "F", "APP1001", "walk-in");
        }
        finally
        {
            // Restoring in finally keeps the plain form number for later tests, even when saving
            // throws.
            Db.Execute("update Master_KYCMain set KYCMain_DocNo = 'F1001' where KYCMain_ApplicationNumber = 'APP1001'");
        }
        // APP1008 gets the same value from maker and checker, while APP1009 gets different values,
        // which sets up one Matched row and one UnMatched row.
        Entries.Saved("1", "M", "APP1008", "same");
        Entries.Saved("2", "C", "APP1008", "same");
        Entries.Saved("1", "M", "APP1009", "maker");
        Entries.Saved("2", "C", "APP1009", "checker");

        Site site = Open("F");
        site.Callback(Grid, "ShowData~SingleVerification");
        Assert.Contains("<td>APP1001</td>", site.CallbackHtml);
        // APP1008 has only maker and checker entries, so it must stay out of the single list.
        Assert.DoesNotContain("<td>APP1008</td>", site.CallbackHtml);
        // The form number stays inside the script's string, and listing leaves the entry as saved.
        Assert.Contains("'F1001\\u0027\\&quot;\\u003cb\\u003e')", site.CallbackHtml);
        Assert.True(File.Exists(Path.Combine(Site.Drafts, "CDSLReg_APP1001_COR0000001_F_Saved")));

        site.Callback(Grid, "ShowData~DoubleVerification");
        // Newlines are removed so that ".*" can span the table cells.
        Assert.Matches("<td>APP1008</td>.*<td>Matched</td>.*OnVerifyClick\\('Matched','APP1008'", site.CallbackHtml.Replace("\n", ""));
        Assert.Matches("<td>APP1009</td>.*<td>UnMatched</td>.*Not Verify", site.CallbackHtml.Replace("\n", ""));
    }

    [Fact]
    public void V2_SingleVerifySavesTheAccountAndLogsTheFile()
    {
        Entries.Clear("APP1002");
        Entries.Saved("1", "F", "APP1002", "walk-in");
        Assert.Equal("T", Open("F").Callback(Grid, "SingleFormVerify~APP1002~COR0000001")["cpAfterVerify"]);
        // The last argument given to Saved ends up in the UserFld1 column.
        Assert.Equal("walk-in", Db.Scalar("select UserFld1 from Trans_CDSLOfflineAccount where KRAAplicatnNo = 'APP1002'"));
        Assert.True(Logged("APP1002", "F"));
    }

    [Fact]
    public void V3_DoubleVerifySavesOneAccountAndLogsBothFilesAfterOneWasOpened()
    {
        Entries.Clear("APP1004");
        Entries.Saved("1", "M", "APP1004", "same");
        Entries.Saved("2", "C", "APP1004", "same");
        // The maker opens the edit page first, so the verification that follows runs after an
        // entry was opened.
        Site.SignIn("1", "M", "ELRONO_VerifyEditDPAccount.aspx?flid=Double_APP1004_COR0000001_M&frm=F1004");
        Assert.Equal("T", Open("M").Callback(Grid, "DoubleFormVerify~APP1004~COR0000001")["cpAfterVerify"]);
        // Two entries must still produce only one account row.
        Assert.Equal(1L, Db.Scalar("select count(*) from Trans_CDSLOfflineAccount where KRAAplicatnNo = 'APP1004'"));
        Assert.True(Logged("APP1004", "M") && Logged("APP1004", "C"));
    }

    [Fact]
    public void V4_EntryDownloadsAsPdf()
    {
        Entries.Clear("APP1005");
        Entries.Saved("1", "F", "APP1005", "walk-in");
        // The hidden field carries application~company~FP, and the button key triggers the PDF
        // postback.
        var response = Open("F").Post(new Dictionary<string, string> { { "ctl00$ContentPlaceHolder1$hdn_PDFDetail", "APP1005~COR0000001~FP" }, { "ctl00$ContentPlaceHolder1$btnPDF", "" } });
        Assert.Equal("application/pdf", response.Content.Headers.ContentType.MediaType);
        Assert.StartsWith("%PDF", response.Content.ReadAsStringAsync().Result);
        Assert.Contains("APP1005", response.Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void V5_EntryOpensInVerifyEditAndASectionChanges()
    {
        Entries.Clear("APP1012");
        Entries.Saved("1", "F", "APP1012", "walk-in");
        // An application whose number ends another's finds none of that one's files.
        Site.SignIn("3", "F", "ELRONO_VerifyEditDPAccount.aspx?flid=Single_PP1012_COR0000001_F&frm=");
        // Opening the wrong number leaves the APP1012 saved file in place.
        Assert.True(File.Exists(Path.Combine(Site.Drafts, "CDSLReg_APP1012_COR0000001_F_Saved")));
        Site site = Open("F");
        // The callback returns application and company joined by an underscore.
        Assert.Equal("APP1012_COR0000001", site.Callback(Grid, "SingleVerifyDetail~APP1012~COR0000001")["cpApplCmpID"]);

        site.Open("DP/CDSL/User/ELRONO_VerifyEditDPAccount.aspx?flid=Single_APP1012_COR0000001_F&frm=");
        Assert.Equal("T", site.Callback("CbpUserDefined", "SaveUserField", new Dictionary<string, string> { { "TxtUsrTxt1", "verified by phone" } })["cpSaveUserFld"]);
        // The edited field is written to the _Verifying draft.
        Assert.Contains("<UserFld1>verified by phone</UserFld1>", File.ReadAllText(Path.Combine(Site.Drafts, "CDSLReg_APP1012_COR0000001_F_Verifying")));
    }

    [Fact]
    public void V6_CompareMarksExactlyTheFieldsThatDiffer()
    {
        Entries.Clear("APP1011");
        Entries.Saved("1", "M", "APP1011", "maker");
        Entries.Saved("2", "C", "APP1011", "checker");
        Site site = Site.SignIn("1", "M", "ELRONO_VerifyEditDPAccount.aspx?flid=Double_APP1011_COR0000001_M&frm=F1011");
        var props = site.Callback("CbpCompare", "BindCompareControls");
        // Each mismatched control id is followed by "~", and only one control differs here.
        Assert.Equal("Row100_Col1~", props["cpMisMatchControls"]);
        Assert.Equal("T", props["cpCompareControls"]);
        Assert.Contains("id=\"Row100_Col1\"", site.Html);
    }
}
