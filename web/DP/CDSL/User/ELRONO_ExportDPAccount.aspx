<%@ Page Language="C#" AutoEventWireup="true" Inherits="DP_CDSL_User_ELRONO_ExportDPAccount" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Export DP Account</title>
<link rel="stylesheet" href="../../../App_Themes/CDSL/cdsl.css" />
<script type="text/javascript" src="../../../scripts/cdsl.js"></script>
<script type="text/javascript">
function PageLoad() { }
// Another active user holds the Export DP Account menu: the list is not loaded.
function message(users) {
    alert('Export DP Account is in use by ' + users + '. Try again when they have left it.');
    document.getElementById('Controls').style.display = 'none';
}
function Grid() { return CmbRecordChoser.GetValue() == 'U' ? GvAuthRecord : batchcancelgrid; }
function ShowList(command) {
    document.getElementById('hdngridbindornot').value = '1';
    GvAuthRecord.el.style.display = CmbRecordChoser.GetValue() == 'U' ? '' : 'none';
    batchcancelgrid.el.style.display = CmbRecordChoser.GetValue() == 'U' ? 'none' : '';
    Grid().PerformCallback(command);
}
function GvAuthRecord_EndCallback(s) {
    if (s.cpexportidentifier == 'open') {
        s.cpexportidentifier = null;
        if (s.cpexportdoc == 0) { alert('Select the accounts to export.'); return; }
        document.getElementById('TotalDoc').innerHTML = s.cptotaldoc;
        document.getElementById('ExportDoc').innerHTML = s.cpexportdoc;
        document.getElementById('TxtBatch').value = s.cpbatchnumber;
        document.getElementById('ExportBox').style.display = 'block';
    }
}
function ExportBatch() {
    CbpSuggestdocument.PerformCallback('Export~' + document.getElementById('TxtBatch').value);
}
function openpopupgrid(batch, count) {
    if (confirm('Cancel batch ' + batch + ' of ' + count + ' account(s)? They can then be exported again.'))
        CbpSuggestdocument.PerformCallback('Cancelbatch~' + batch);
}
function CbpSuggestdocument_EndCallback(s) {
    if (s.cperror == 'batchexists') alert('This batch number is already used; choose another.');
    if (s.cpcancelbatch == 'successfullycancel') { s.cpcancelbatch = null; alert('The batch is cancelled.'); ShowList('Show'); }
    if (s.cpdownload == 'downloadcomplete') { document.getElementById('Download').style.display = 'block'; ShowList('Show'); }
}
</script>
</head>
<body>
<form id="form1" runat="server">
<h3>Export DP Account</h3>
<div id="Controls">
From <dxe:ASPxDateEdit ID="dtDate" runat="server" /> to <dxe:ASPxDateEdit ID="dtToDate" runat="server" />
<dxe:ASPxComboBox ID="CmbRecordChoser" runat="server" SelectedIndex="0" ClientSideEvents-ValueChanged="function(s) { ShowList(s.GetValue()); }">
<Items><dxe:ListEditItem Text="Not exported" Value="U" /><dxe:ListEditItem Text="Exported batches" Value="A" /><dxe:ListEditItem Text="All batches" Value="L" /></Items>
</dxe:ASPxComboBox>
<input type="button" value="Show" onclick="ShowList('Show')" />
<input type="button" value="Show filter" onclick="ShowList('s')" />
<input type="button" value="Clear filter" onclick="ShowList('All')" />
<input type="button" value="Next" onclick="GvAuthRecord.PerformCallback('Next')" />
<asp:HiddenField ID="hdngridbindornot" runat="server" />
<dxcp:ASPxCallbackPanel ID="CbpSuggestdocument" runat="server" OnCallback="CbpSuggestdocument_Callback" ClientSideEvents-EndCallback="CbpSuggestdocument_EndCallback">
<div id="ExportBox" style="display:none">
Accounts listed: <span id="TotalDoc"></span>, selected: <span id="ExportDoc"></span>, batch number <input type="text" id="TxtBatch" />
<input type="button" value="Export" onclick="ExportBatch()" />
</div>
</dxcp:ASPxCallbackPanel>
<div id="Download" style="display:none">The upload file is ready:
<%-- The answer is the file, so the page stays: the choice is put back once posted, or every later callback would download again. --%>
<asp:DropDownList ID="cmbExport" runat="server" OnSelectedIndexChanged="cmbExport_SelectedIndexChanged" onchange="if (this.value) { this.form.submit(); this.value = ''; }">
<asp:ListItem Value="">Choose</asp:ListItem><asp:ListItem Value="D">Download the file</asp:ListItem>
</asp:DropDownList>
</div>
<dxwgv:ASPxGridView ID="GvAuthRecord" runat="server" KeyFieldName="CdslOfflineAccount_ID" OnCustomCallback="GvAuthRecord_CustomCallback"
    OnHtmlRowCreated="GvAuthRecord_HtmlRowCreated" OnProcessColumnAutoFilter="GvAuthRecord_ProcessColumnAutoFilter" ClientSideEvents-EndCallback="GvAuthRecord_EndCallback">
<Columns>
<dxwgv:GridViewCommandColumn ShowSelectCheckbox="true" />
<dxwgv:GridViewDataTextColumn FieldName="ApplicationNo" Caption="Application No" />
<dxwgv:GridViewDataTextColumn FieldName="HolderName" Caption="Holder" />
<dxwgv:GridViewDataTextColumn FieldName="PanNo" Caption="PAN" />
<dxwgv:GridViewDataTextColumn FieldName="CreatedOn" Caption="Created On" />
</Columns>
</dxwgv:ASPxGridView>
<dxwgv:ASPxGridView ID="batchcancelgrid" runat="server" KeyFieldName="batchnumber" OnCustomCallback="batchcancelgrid_CustomCallback"
    OnHtmlRowCreated="batchcancelgrid_HtmlRowCreated" SettingsDetail-ShowDetailRow="true" style="display:none">
<Columns>
<dxwgv:GridViewDataTextColumn FieldName="ExportedOn" Caption="Exported On" />
<dxwgv:GridViewDataTextColumn FieldName="batchnumber" Caption="Batch (click to cancel)" />
<dxwgv:GridViewDataTextColumn FieldName="counting" Caption="Accounts" />
</Columns>
<Templates><DetailRow><dxwgv:ASPxGridView ID="detailGrid" runat="server" OnInit="detailGrid_Init" /></DetailRow></Templates>
</dxwgv:ASPxGridView>
</div>
</form>
</body>
</html>
