/*
 * Drives the Export page as user 3 of profile F, on accounts that Entries.Authorized prepares with
 * authorizations by users 1 and 2. Most tests first delete all rows of Trans_ExportFiles so that
 * batch numbering starts over. Export posts Next with the selected account and then Export with a
 * batch number to the document panel. That writes a file under Site.Drafts and a row in
 * Trans_ExportFiles. The tests cover the menu lock, listing, numbering, exporting, cancelling and
 * downloading of batches.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The Export page's jobs (E1 to E6) on accounts authorized through the Authorize page.</summary>
public class ExportTests
{
    /// <summary>
    /// Posted with grid callbacks whose tests expect the grid to be bound with rows.
    /// </summary>
    static readonly Dictionary<string, string> Listed = new Dictionary<string, string> { { "hdngridbindornot", "1" } };

    static Site Open()
    {
        return Site.SignIn("3", "F", "ELRONO_ExportDPAccount.aspx");
    }

    /// <summary>Selects the account on the Export page, proposes the batch (Next) and exports it.</summary>
    static Dictionary<string, object> Export(Site site, string id, string batch)
    {
        // Next goes first with the selection, so the page holds the chosen account before Export
        // is called back.
        site.Callback("GvAuthRecord", "Next", new Dictionary<string, string> { { "hdngridbindornot", "1" }, { "GvAuthRecord$sel", id } });
        return site.Callback("CbpSuggestdocument", "Export~" + batch);
    }

    [Fact]
    public void E1_ListIsRefusedWhileAnotherActiveUserHoldsTheMenu()
    {
        Assert.DoesNotContain("<script>message(", Open().Html);
        // Raising another user's activity makes the page render a message script naming that user.
        // The finally block restores activity 1 so that later tests, which run one at a time, find
        // the menu free.
        Db.Execute("update tbl_master_user set user_activity = 5 where user_id = 2");
        try
        {
            Assert.Contains("<script>message('Ravi Sen [ ravi ] ');</script>", Open().Html);
        }
        finally
        {
            Db.Execute("update tbl_master_user set user_activity = 1 where user_id = 2");
        }
    }

    [Fact]
    public void E2_AuthorizedAccountsAndExportedBatchesAreListed()
    {
        Db.Execute("delete from Trans_ExportFiles");
        string id = Entries.Authorized("APP1003");
        Site site = Open();
        site.Callback("GvAuthRecord", "Show", Listed);
        Assert.Contains("data-dxkey=\"" + id + "\"", site.CallbackHtml);

        Export(site, id, "001");
        site.Callback("batchcancelgrid", "Show", new Dictionary<string, string> { { "hdngridbindornot", "1" }, { "CmbRecordChoser", "A" } });
        // After export, the batch grid with choice A lists batch 001 with its HTML-encoded popup
        // link and the exported application.
        Assert.Contains("openpopupgrid(&#39;001&#39;,&#39;1&#39;)", site.CallbackHtml);
        Assert.Contains("DETAIL VIEW OF CANCEL BATCHES", site.CallbackHtml);
        Assert.Contains("<td>APP1003</td>", site.CallbackHtml);
    }

    [Fact]
    public void E3_NextProposesTheNextBatchNumber()
    {
        Db.Execute("delete from Trans_ExportFiles");
        Site site = Open();
        // With no export rows the proposal is 001. After a row for batch 006 it becomes 007.
        Assert.Equal("001", site.Callback("GvAuthRecord", "Next", Listed)["cpbatchnumber"]);
        Db.Execute("insert into Trans_ExportFiles (ExportFiles_BatchNumber, ExportFiles_Type, ExportFiles_Segment) values ('006', 'CDSLCLNTUPLD', '10')");
        Assert.Equal("007", site.Callback("GvAuthRecord", "Next", Listed)["cpbatchnumber"]);
    }

    [Fact]
    public void E4_ExportWritesTheFileAndItsRowAndRefusesAUsedBatch()
    {
        Db.Execute("delete from Trans_ExportFiles");
        string id = Entries.Authorized("APP1005");
        // The old output file is deleted so that the reads below can only see this export.
        File.Delete(Path.Combine(Site.Drafts, "08034500.001"));
        Site site = Open();
        Assert.Equal("downloadcomplete", Export(site, id, "001")["cpdownload"]);
        string[] lines = File.ReadAllLines(Path.Combine(Site.Drafts, "08034500.001"));
        // The first line holds the header and the second carries the application. The table row
        // stores the path under CDSLDOC.
        Assert.StartsWith("011203450000001", lines[0]);
        Assert.Contains("APP1005", lines[1]);
        Assert.Equal("CDSLDOC/08034500.001", Db.Scalar("select ExportFiles_Path from Trans_ExportFiles where ExportFiles_BatchNumber = '001'"));

        // Exporting again under the same batch answers cperror batchexists.
        Assert.Equal("batchexists", site.Callback("CbpSuggestdocument", "Export~001")["cperror"]);
    }

    [Fact]
    public void E5_CancelledBatchCanBeExportedAgain()
    {
        Db.Execute("delete from Trans_ExportFiles");
        string id = Entries.Authorized("APP1009");
        Site site = Open();
        Export(site, id, "001");
        // Cancelling the batch answers successfullycancel and puts the account back on the export
        // list.
        Assert.Equal("successfullycancel", site.Callback("CbpSuggestdocument", "Cancelbatch~001")["cpcancelbatch"]);
        site.Callback("GvAuthRecord", "Show", Listed);
        Assert.Contains("data-dxkey=\"" + id + "\"", site.CallbackHtml);
    }

    [Fact]
    public void E6_ExportedFileDownloads()
    {
        Db.Execute("delete from Trans_ExportFiles");
        string id = Entries.Authorized("APP1010");
        Site site = Open();
        Export(site, id, "002");
        // Choosing D in cmbExport on a full postback answers the file itself. Content-Disposition
        // may sit on the response or on its content, so both are searched.
        var response = site.Post(new Dictionary<string, string> { { "cmbExport", "D" } });
        Assert.Contains("filename=08034500.002", string.Join("", response.Headers.Concat(response.Content.Headers).Where(h => h.Key == "Content-Disposition").SelectMany(h => h.Value)));
        Assert.Equal(File.ReadAllBytes(Path.Combine(Site.Drafts, "08034500.002")), response.Content.ReadAsByteArrayAsync().Result);

        // Another user, who exported nothing, gets no file.
        Site other = Site.SignIn("2", "F", "ELRONO_ExportDPAccount.aspx");
        // A user with no export of their own gets an HTML page, not a file.
        Assert.Equal("text/html", other.Post(new Dictionary<string, string> { { "cmbExport", "D" } }).Content.Headers.ContentType.MediaType);

        // The answer was the file, so the page stays: later callbacks post the drop-down as its script leaves it.
        string onchange = Site.Attr(Regex.Match(site.Html, "<select [^>]*id=\"cmbExport\"[^>]*>").Value, "onchange");
        // The value posted for cmbExport depends on whether the onchange script clears it, empty
        // or D. Batch 002 must still be listed afterwards.
        var held = new Dictionary<string, string> { { "hdngridbindornot", "1" }, { "CmbRecordChoser", "A" }, { "cmbExport", onchange.EndsWith("this.value = ''; }") ? "" : "D" } };
        site.Callback("batchcancelgrid", "A", held);
        Assert.Contains("openpopupgrid(&#39;002&#39;", site.CallbackHtml);
    }
}
