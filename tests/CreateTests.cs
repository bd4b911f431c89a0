/*
 * Exercises the Create page by posting the callbacks its client script sends to named panels and
 * grids, as users of profile M. An entry's state lives in draft files under Site.Drafts, named
 * after the application with a state suffix. Tests therefore check which file exists to tell an
 * Inserting draft from a Saved one or from a discarded one. NewEntry deletes any earlier drafts of
 * the application before BindFrstHolder, so each test begins with a fresh Inserting draft.
 * Callback parameters are tilde-joined strings, and most results come back as JS properties
 * reading T on success.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using Xunit;

/// <summary>The Create page's jobs (C1 to C8) as its client script calls them back.</summary>
public class CreateTests
{
    static Site Open(string user)
    {
        return Site.SignIn(user, "M", "ELRONO_CreateDPAccount.aspx");
    }

    static string Draft(string application, string state)
    {
        // For example, APP1010 with state Saved gives CDSLReg_APP1010_COR0000001_M_Saved under
        // Site.Drafts.
        return Path.Combine(Site.Drafts, "CDSLReg_" + application + "_COR0000001_M_" + state);
    }

    /// <summary>A user of profile M with a fresh draft of the application.</summary>
    static Site NewEntry(string user, string application)
    {
        // Deleting every draft of the application, whatever its state, keeps BindFrstHolder from
        // finding an existing draft and asking about a fresh edit.
        foreach (string file in Directory.GetFiles(Site.Drafts, "CDSLReg_" + application + "_*")) File.Delete(file);
        Site site = Open(user);
        site.Callback("CbpNameAddress", "BindFrstHolder~" + application + "~ ");
        return site;
    }

    static string Search(string firstName)
    {
        // Only the first-name slot varies; the other slots are the same for every search here.
        return "BindSearch~" + firstName + "~~~0~~null~~null~";
    }

    [Fact]
    public void C1_SearchListsTheApplicationsAndPagesThroughThem()
    {
        Site site = Open("1");
        // An empty name search answers cpRefreshNavPanel. Asking for page 2 at page size 10 then
        // echoes 10~2 in cpSetGlobalFields, showing a later application and not the first.
        Assert.Equal("ShowBtnClick~1~2~12", site.Callback("GridEntryRecord", Search(""))["cpRefreshNavPanel"]);

        var props = site.Callback("GridEntryRecord", "SearchByNavigation~2~PageNav", new Dictionary<string, string> { { "Hdn_PageSize", "10" }, { "Hdn_PageNumber", "1" } });
        Assert.Equal("10~2", props["cpSetGlobalFields"]);
        Assert.Contains("APP1012", site.CallbackHtml);
        Assert.DoesNotContain("APP1001", site.CallbackHtml);
    }

    [Fact]
    public void SearchThatMatchesNothingListsNothing()
    {
        Site site = Open("1");
        // With no match the nav-panel property is not set at all, rather than set empty.
        Assert.False(site.Callback("GridEntryRecord", Search("Nobody")).ContainsKey("cpRefreshNavPanel"));
        Assert.DoesNotContain("APP10", site.CallbackHtml);
    }

    [Fact]
    public void C2_NewEntryIsDraftedFromTheKycApplication()
    {
        foreach (string file in Directory.GetFiles(Site.Drafts, "CDSLReg_APP1008_*")) File.Delete(file);
        Site site = Open("1");
        // The first callback creates an Inserting draft from the application and answers the first
        // holder's details, first name leading.
        var props = site.Callback("CbpNameAddress", "BindFrstHolder~APP1008~ ");
        Assert.StartsWith("Pooja~", (string)props["cpBindFrstHlder"]);
        Assert.True(File.Exists(Draft("APP1008", "Inserting")));

        // Asking again while that draft exists answers cpCallForFreshEdit T instead of binding.
        Assert.Equal("T", site.Callback("CbpNameAddress", "BindFrstHolder~APP1008~ ")["cpCallForFreshEdit"]);

        // OK to the question: the client keeps a cp property until the answer sends a new value.
        props = site.Callback("CbpNameAddress", "BindFrstHolder~APP1008~old");
        // The answer sets both question properties to null so the client stops asking, and binds
        // the holder again.
        Assert.True(props.ContainsKey("cpCallForFreshEdit") && props["cpCallForFreshEdit"] == null);
        Assert.True(props.ContainsKey("cpCallForAlreadySaved") && props["cpCallForAlreadySaved"] == null);
        Assert.StartsWith("Pooja~", (string)props["cpBindFrstHlder"]);
    }

    [Fact]
    public void C3_SavedSectionsReadBackAndSkipBoxesAreKept()
    {
        Site site = NewEntry("1", "APP1009");
        // Each section save answers its own cp property. The skip box goes as a ticked value, and
        // an empty PAN verification choice is still accepted.
        Assert.Equal("T", site.Callback("CbpUserDefined", "SaveUserField", new Dictionary<string, string> { { "TxtUsrTxt1", "Walk-in client" } })["cpSaveUserFld"]);
        site.Callback("CbpSecondAccountHlder", "SaveScndAcntHlder", new Dictionary<string, string> { { "CbSkip1", "True" } });
        Assert.Equal("T", site.Callback("CbpContactPan", "SaveContactPan", new Dictionary<string, string> { { "ComboPanVerificatn1", "" } })["cpSaveContactPan"]);

        // The UnSaved binds read sections back from the draft. The text keeps its value, the skip
        // box returns checked, and the third holder, never saved, still answers T.
        Assert.Equal("T", site.Callback("CbpUserDefined", "BindUserFldUnSaved")["cpSaveUserFld"]);
        Assert.Contains("value=\"Walk-in client\"", site.CallbackHtml);
        site.Callback("CbpSecondAccountHlder", "BindScndAcntHlderUnSaved");
        Assert.Matches("value=\"True\" checked=\"checked\" name=\"CbSkip1\"", site.CallbackHtml);
        Assert.Equal("T", site.Callback("CbpThirdAccountHlder", "BindThirdAcntHlderUnSaved")["cpThirdAcntHlderUnSaved"]);
    }

    [Fact]
    public void C4_SubmitFilesTheDraftAsSavedAndResetDiscardsIt()
    {
        Site site = NewEntry("1", "APP1010");
        // After SaveAll a Saved draft exists and the Inserting one does not.
        Assert.Equal("T", site.Callback("CbpPOADtls", "SaveAll")["cpSaveAll"]);
        Assert.True(File.Exists(Draft("APP1010", "Saved")));
        Assert.False(File.Exists(Draft("APP1010", "Inserting")));

        site = NewEntry("1", "APP1011");
        // ResetAll discards the Inserting draft outright.
        Assert.Equal("T", site.Callback("CbpPOADtls", "ResetAll")["cpReset"]);
        Assert.False(File.Exists(Draft("APP1011", "Inserting")));
    }

    [Fact]
    public void C5_UnsavedDraftIsListedAndResumedSectionBySection()
    {
        // Only the name-and-address section is saved, with title Dr, and the entry is left
        // unsubmitted.
        NewEntry("1", "APP1003").Callback("CbpNameAddress", "SaveNameAddress", new Dictionary<string, string> { { "TxtTitl1", "Dr" } });

        Site site = Open("1");
        // A new sign-in lists unsaved drafts. Resuming answers cpUnSavedSections with T in its
        // first slot, matching the one section saved.
        site.Callback("GridEntryRecord", "BindForEditUnSaved");
        Assert.Contains("APP1003", site.CallbackHtml);
        var props = site.Callback("CbpNameAddress", "BindFrstHolderUnSaved~APP1003");
        Assert.Equal("T", props["cpSaveNameAddress"]);
        Assert.StartsWith("T~~~", (string)props["cpUnSavedSections"]);
        Assert.Contains("value=\"Dr\"", site.CallbackHtml);
        Assert.Equal("T", site.Callback("CbpContactPan", "BindContactPanUnsaved")["cpContactPanUnSaved"]);
    }

    [Fact]
    public void C6_OnlyTheCreatorDeletesADraft()
    {
        NewEntry("1", "APP1012");
        Site other = Open("2");
        other.Callback("GridEntryRecord", "BindForEditUnSaved");
        // The other user lists unsaved drafts first. Its delete is then refused with cpAnotherUser
        // T, and the file remains.
        Assert.Equal("T", other.Callback("GridEntryRecord", "DeleteRecord~APP1012")["cpAnotherUser"]);
        Assert.True(File.Exists(Draft("APP1012", "Inserting")));

        Site creator = Open("1");
        creator.Callback("GridEntryRecord", "BindForEditUnSaved");
        // For the creator cpAnotherUser is null and the draft file is removed.
        Assert.Null(creator.Callback("GridEntryRecord", "DeleteRecord~APP1012")["cpAnotherUser"]);
        Assert.False(File.Exists(Draft("APP1012", "Inserting")));
    }

    [Fact]
    public void C7_EditListMergesSavedEntriesWithAccountsOnceAndOpensOne()
    {
        // The rows are replaced so three accounts submitted by user 2 exist; user 1 then also
        // saves drafts for two of them.
        Db.Execute("delete from Trans_CDSLOfflineAccount where KRAAplicatnNo in ('APP1006', 'APP1007', 'APP1008')");
        Db.Execute("insert into Trans_CDSLOfflineAccount (CompanyID, KRAAplicatnNo, KRAFormNO, FHlderFName, CreateUser, EntryProfileStatus, CdslOfflineAccount_ApplicationNumber) " +
                   "values ('COR0000001', 'APP1006', 'F1006', 'Lakshmi', '2', 'M', 'APP1006'), ('COR0000001', 'APP1007', 'F1007', 'Sourav', '2', 'M', 'APP1007'), " +
                   "('COR0000001', 'APP1008', 'F1008', 'Pooja', '2', 'M', 'APP1008')");
        NewEntry("1", "APP1007").Callback("CbpPOADtls", "SaveAll");
        NewEntry("1", "APP1008").Callback("CbpPOADtls", "SaveAll");

        Site site = Open("1");
        site.Callback("GridEntryRecord", "BindForEdit");
        // Each application must appear exactly once in the merged edit list, although two exist
        // both as rows and as Saved drafts.
        Assert.Single(Regex.Matches(site.CallbackHtml, "<td>APP1006</td>"));
        Assert.Single(Regex.Matches(site.CallbackHtml, "<td>APP1007</td>"));
        Assert.Single(Regex.Matches(site.CallbackHtml, "<td>APP1008</td>"));
        // With its Inserting draft gone, EditNameAddress rebuilds one from the database row, so
        // the new file carries the row's first-holder name.
        File.Delete(Draft("APP1006", "Inserting"));
        Assert.Equal("T", site.Callback("CbpNameAddress", "EditNameAddress~APP1006")["cpBindByXML"]);
        Assert.Contains("<FHlderFName>Lakshmi</FHlderFName>", File.ReadAllText(Draft("APP1006", "Inserting")));

        // A saved entry whose application was started afresh opens the draft that is there.
        site.Callback("CbpNameAddress", "BindFrstHolder~APP1007~old");
        Assert.Equal("T", site.Callback("CbpNameAddress", "EditNameAddress~APP1007")["cpBindByXML"]);
    }

    [Fact]
    public void C8_LookUpAnswersAtMostTenMatchingRows()
    {
        Site site = Open("1");
        // The lookup query is taken from the input's onkeyup handler as rendered, with escaped
        // quotes restored, so the post matches what the browser sends.
        string input = Regex.Match(site.Html, "<input [^>]*id=\"TxtApliNo\"[^>]*>").Value;
        string query = Regex.Match(Site.Attr(input, "onkeyup"), "event,'(.*)'\\)").Groups[1].Value.Replace("\\'", "'");

        var rows = new JavaScriptSerializer().Deserialize<string[][]>(site.PostAjax("GenericAjaxList.ashx", query, "APP10"));
        Assert.InRange(rows.Length, 1, 10);
        // Each row pairs the application number with a value derived from it; for example APP1012
        // must pair with APP1012!F1012.
        Assert.All(rows, r => Assert.Equal(r[0] + "!F" + r[0].Substring(3), r[1]));
        // A prefix that matches nothing answers an empty array.
        Assert.Empty(new JavaScriptSerializer().Deserialize<string[][]>(site.PostAjax("GenericAjaxList.ashx", query, "NOSUCH")));
    }
}
