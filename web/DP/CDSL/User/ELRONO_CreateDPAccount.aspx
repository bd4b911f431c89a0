<%@ Page Language="C#" AutoEventWireup="true" Inherits="ELRONO_CreateDPAccount" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Create DP Account</title>
<link rel="stylesheet" href="../../../App_Themes/CDSL/cdsl.css" />
<script type="text/javascript" src="../../../scripts/cdsl.js"></script>
<script type="text/javascript" src="../../../scripts/sections.js"></script>
<script type="text/javascript">
var ListMode = 'Add', NavStart = 1;

function PageLoad() { }

function Field(id) { return document.getElementById(id).value; }

// A new list starts without paging, so Page_Load binds nothing and an empty result lists nothing.
function ListGrid(mode, parameter) {
    ListMode = mode;
    document.getElementById('hdn_GridBindOrNotBind').value = mode == 'Add' ? 'True' : 'False';
    document.getElementById('Hdn_PageSize').value = document.getElementById('Hdn_PageNumber').value = '';
    GridEntryRecord.cpRefreshNavPanel = null;
    GridEntryRecord.PerformCallback(parameter);
}
function Search() {
    var app = Field('TxtApliNo_hidden') || (Field('TxtApliNo') ? Field('TxtApliNo') + '!' : '');
    ListGrid('Add', ['BindSearch', Field('TxtFName'), Field('TxtMName'), Field('TxtLName'), Field('CmbClientType'), app,
        ApliDt.GetValue() ? 'date' : 'null', Field('TxtPanCrdNo'), DOBDt.GetValue() ? 'date' : 'null', Field('TxtEmlID')].join('~'));
}
function ListUnSaved() { ListGrid('UnSaved', 'BindForEditUnSaved'); }
function ListForEdit() { ListGrid('Edit', 'BindForEdit'); }
function GoToPage(from, flag) {
    if (flag == 'RightNav') NavStart = from + 10;
    if (flag == 'LeftNav') NavStart = from - 10;
    GridEntryRecord.PerformCallback('SearchByNavigation~' + from + '~' + flag);
}
// cpRefreshNavPanel is "Flag~StartPage~TotalPage~TotalRecord": ten page links from the window's start.
function GridEndCallback(s) {
    if (s.cpRefreshNavPanel) {
        var nav = s.cpRefreshNavPanel.split('~'), total = parseInt(nav[2]), html = '';
        if (nav[0] == 'ShowBtnClick') NavStart = 1;
        if (NavStart > 1) html += '<a href="javascript:GoToPage(' + NavStart + ',\'LeftNav\')">&laquo;</a> ';
        for (var p = NavStart; p <= total && p < NavStart + 10; p++) html += '<a href="javascript:GoToPage(' + p + ',\'PageNav\')">' + p + '</a> ';
        if (NavStart + 10 <= total) html += '<a href="javascript:GoToPage(' + NavStart + ',\'RightNav\')">&raquo;</a> ';
        document.getElementById('NavPanel').innerHTML = html + ' (' + nav[3] + ' records)';
    } else document.getElementById('NavPanel').innerHTML = '';
    if (s.cpSetGlobalFields) {
        document.getElementById('Hdn_PageSize').value = s.cpSetGlobalFields.split('~')[0];
        document.getElementById('Hdn_PageNumber').value = s.cpSetGlobalFields.split('~')[1];
    }
    if (s.cpNoFileFound == 'T') alert('There are no unsaved entries.');
    if (s.cpAnotherUser == 'T') alert('Only the user who created this entry can delete it.');
    if (s.cpBindUnSaved == 'T') ListUnSaved();
}
function RowOpen(app) {
    if (ListMode == 'Add') NewEntry(app);
    else if (ListMode == 'UnSaved') LoadSections(app);
    else { CurrentApp = app; CbpNameAddress.PerformCallback('EditNameAddress~' + app); }
}
function RowDelete(app) {
    if (ListMode != 'UnSaved') { alert('Only unsaved entries can be deleted.'); return; }
    if (confirm('Delete the unsaved entry of ' + app + '?')) GridEntryRecord.PerformCallback('DeleteRecord~' + app);
}

function NewEntry(app) {
    if (!app) { alert('Pick an application number first.'); return; }
    CurrentApp = app;
    CbpNameAddress.PerformCallback('BindFrstHolder~' + app + '~ ');
}
function SubmitAll() {
    var open = [];
    for (var i = 0; i < Sections.length; i++) if (document.getElementById('Status' + i).innerHTML != 'Saved') open.push(i + 1);
    if (open.length) { alert('Save every section first; not yet saved: ' + open.join(', ')); return; }
    CbpPOADtls.PerformCallback('SaveAll');
}
function ResetAll() {
    if (confirm('Discard this entry?')) CbpPOADtls.PerformCallback('ResetAll');
}
function PanelEndCallback(s) {
    SectionEndCallback(s);
    if (s == CbpNameAddress) {
        if (s.cpCallForFreshEdit == 'T') {
            if (confirm('An unsaved entry of this application exists. OK starts afresh, Cancel opens it.')) CbpNameAddress.PerformCallback('BindFrstHolder~' + CurrentApp + '~old');
            else LoadSections(CurrentApp);
            return;
        }
        if (s.cpCallForAlreadySaved == 'T') { alert('This application is already saved; open it from the unsaved or existing entries.'); return; }
        if (s.cpBindByXML == 'T') { LoadSections(CurrentApp); return; }
        if (s.cpBindFrstHlder && document.getElementById('Entry').style.display != 'block') ShowSection(0);
    }
    if (s == CbpPOADtls && s.cpSaveAll == 'T') { alert('The entry is submitted.'); document.getElementById('Entry').style.display = 'none'; }
    if (s == CbpPOADtls && s.cpReset == 'T') { alert('The entry is discarded.'); document.getElementById('Entry').style.display = 'none'; }
}
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="Hdn_PageSize" runat="server" />
<asp:HiddenField ID="Hdn_PageNumber" runat="server" />
<asp:HiddenField ID="hdn_GridBindOrNotBind" runat="server" />
<table>
<tr><td>First name</td><td><input type="text" id="TxtFName" /></td><td>Middle name</td><td><input type="text" id="TxtMName" /></td><td>Last name</td><td><input type="text" id="TxtLName" /></td></tr>
<tr><td>Client type</td><td><select id="CmbClientType"><option value="0">All</option><option value="Individual">Individual</option><option value="Corporate">Corporate</option></select></td>
<td>Application no.</td><td><asp:TextBox ID="TxtApliNo" runat="server" autocomplete="off" /><input type="hidden" id="TxtApliNo_hidden" /></td>
<td>Application date</td><td><dxe:ASPxDateEdit ID="ApliDt" runat="server" /></td></tr>
<tr><td>PAN</td><td><asp:TextBox ID="TxtPanCrdNo" runat="server" autocomplete="off" /></td>
<td>Date of birth</td><td><dxe:ASPxDateEdit ID="DOBDt" runat="server" /></td>
<td>E-mail</td><td><asp:TextBox ID="TxtEmlID" runat="server" autocomplete="off" /></td></tr>
<tr><td>Records from</td><td><dxe:ASPxDateEdit ID="RecordFrmDt" runat="server" /></td><td>to</td><td><dxe:ASPxDateEdit ID="RecordToDt" runat="server" /></td></tr>
</table>
<input type="button" value="Search" onclick="Search()" />
<input type="button" value="New entry for the application" onclick="NewEntry(TxtApliNo.value)" />
<input type="button" value="Unsaved entries" onclick="ListUnSaved()" />
<input type="button" value="Edit an existing account" onclick="ListForEdit()" />
<div id="NavPanel"></div>
<dxwgv:ASPxGridView ID="GridEntryRecord" runat="server" OnCustomCallback="GridEntryRecord_CustomCallback" ClientSideEvents-EndCallback="GridEndCallback">
<Columns>
<dxwgv:GridViewDataTextColumn FieldName="KRAAplicatnNo" Caption="Application No" />
<dxwgv:GridViewDataTextColumn FieldName="FormNo" Caption="Form No" />
<dxwgv:GridViewDataTextColumn FieldName="Name" Caption="Name" />
<dxwgv:GridViewDataTextColumn FieldName="ClientTypeText" Caption="Client Type" />
<dxwgv:GridViewDataTextColumn FieldName="DOB" Caption="Date of Birth" />
<dxwgv:GridViewDataTextColumn FieldName="StatusText" Caption="Status" />
<dxwgv:GridViewDataTextColumn FieldName="CreateUser" Caption="Created By" />
<dxwgv:GridViewDataTextColumn FieldName="CreatedBy" Caption="Entered By" />
<dxwgv:GridViewDataTextColumn FieldName="CreateDateTime" Caption="Created On" />
<dxwgv:GridViewDataTextColumn Caption="Action"><DataItemTemplate><a href="javascript:void(0)" onclick="RowOpen('<%# Eval("KRAAplicatnNo") %>')">Open</a> <a href="javascript:void(0)" class="delete" onclick="RowDelete('<%# Eval("KRAAplicatnNo") %>')">Delete</a></DataItemTemplate></dxwgv:GridViewDataTextColumn>
</Columns>
</dxwgv:ASPxGridView>
<div id="Entry" style="display:none">
<div class="section" id="Sec0" style="display:none">
<h4>Name and address</h4>
<div id="FrstHlderInfo" class="kyc"></div><dxcp:ASPxCallbackPanel ID="CbpNameAddress" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpNameAddress_Callback">
<table>
<tr><td>TxtProductType</td><td><asp:TextBox ID="TxtProductType" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtTitl1</td><td><dxe:ASPxTextBox ID="TxtTitl1" runat="server" /></td></tr>
<tr><td>TxtSufx1</td><td><dxe:ASPxTextBox ID="TxtSufx1" runat="server" /></td></tr>
<asp:HiddenField ID="TxtProductType_hidden" runat="server" />
</table>
</dxcp:ASPxCallbackPanel>
<input type="button" value="Save" onclick="SaveSection(0)" /> <span class="status" id="Status0"></span> <input type="button" value="Next" onclick="NextSection(0)" />
</div>
<div class="section" id="Sec1" style="display:none">
<h4>Contact and PAN</h4>
<div id="ContactInfo" class="kyc"></div><dxcp:ASPxCallbackPanel ID="CbpContactPan" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpContactPan_Callback">
<table>
<tr><td>ComboPanExempt1</td><td><dxe:ASPxComboBox ID="ComboPanExempt1" runat="server" /></td></tr>
<tr><td>ComboPanVerificatn1</td><td><dxe:ASPxComboBox ID="ComboPanVerificatn1" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Verified" Value="Y" /><dxe:ListEditItem Text="Not Verified" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtUIN1</td><td><dxe:ASPxTextBox ID="TxtUIN1" runat="server" /></td></tr>
<tr><td>TxtDistrict1</td><td><dxe:ASPxTextBox ID="TxtDistrict1" runat="server" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<input type="button" value="Previous" onclick="ShowSection(0)" /> <input type="button" value="Save" onclick="SaveSection(1)" /> <span class="status" id="Status1"></span> <input type="button" value="Next" onclick="NextSection(1)" />
</div>
<div class="section" id="Sec2" style="display:none">
<h4>User-defined fields</h4>
<dxcp:ASPxCallbackPanel ID="CbpUserDefined" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpUserDefined_Callback">
<table>
<tr><td>TxtUsrTxt1</td><td><dxe:ASPxTextBox ID="TxtUsrTxt1" runat="server" /></td></tr>
<tr><td>TxtUsrTxt2</td><td><dxe:ASPxTextBox ID="TxtUsrTxt2" runat="server" /></td></tr>
<tr><td>TxtUsrTxt3</td><td><dxe:ASPxTextBox ID="TxtUsrTxt3" runat="server" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<input type="button" value="Previous" onclick="ShowSection(1)" /> <input type="button" value="Save" onclick="SaveSection(2)" /> <span class="status" id="Status2"></span> <input type="button" value="Next" onclick="NextSection(2)" />
</div>
<div class="section" id="Sec3" style="display:none">
<h4>Second holder</h4>
<dxcp:ASPxCallbackPanel ID="CbpSecondAccountHlder" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpSecondAccountHlder_Callback">
<table>
<tr><td>TxtTitl2</td><td><dxe:ASPxTextBox ID="TxtTitl2" runat="server" /></td></tr>
<tr><td>TxtFName1</td><td><dxe:ASPxTextBox ID="TxtFName1" runat="server" /></td></tr>
<tr><td>TxtMName1</td><td><dxe:ASPxTextBox ID="TxtMName1" runat="server" /></td></tr>
<tr><td>TxtLName1</td><td><dxe:ASPxTextBox ID="TxtLName1" runat="server" /></td></tr>
<tr><td>TxtSufx2</td><td><dxe:ASPxTextBox ID="TxtSufx2" runat="server" /></td></tr>
<tr><td>TxtFthrName1</td><td><dxe:ASPxTextBox ID="TxtFthrName1" runat="server" /></td></tr>
<tr><td>rdPanxmptY1</td><td><dxe:ASPxRadioButton ID="rdPanxmptY1" runat="server" GroupName="PanExempt1" Text="Yes" /></td></tr>
<tr><td>rdPanxmptN1</td><td><dxe:ASPxRadioButton ID="rdPanxmptN1" runat="server" GroupName="PanExempt1" Text="No" /></td></tr>
<tr><td>ComboPanExempt2</td><td><dxe:ASPxComboBox ID="ComboPanExempt2" runat="server" /></td></tr>
<tr><td>TxtPan1</td><td><dxe:ASPxTextBox ID="TxtPan1" runat="server" /></td></tr>
<tr><td>ComboPanVerificatn2</td><td><dxe:ASPxComboBox ID="ComboPanVerificatn2" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Verified" Value="Y" /><dxe:ListEditItem Text="Not Verified" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtUIN2</td><td><dxe:ASPxTextBox ID="TxtUIN2" runat="server" /></td></tr>
<tr><td>TxtDistrict2</td><td><dxe:ASPxTextBox ID="TxtDistrict2" runat="server" /></td></tr>
<tr><td>CbSkip1</td><td><dxe:ASPxCheckBox ID="CbSkip1" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<input type="button" value="Previous" onclick="ShowSection(2)" /> <input type="button" value="Save" onclick="SaveSection(3)" /> <span class="status" id="Status3"></span> <input type="button" value="Next" onclick="NextSection(3)" />
</div>
<div class="section" id="Sec4" style="display:none">
<h4>Third holder</h4>
<dxcp:ASPxCallbackPanel ID="CbpThirdAccountHlder" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpThirdAccountHlder_Callback">
<table>
<tr><td>TxtTitl3</td><td><dxe:ASPxTextBox ID="TxtTitl3" runat="server" /></td></tr>
<tr><td>TxtFName2</td><td><dxe:ASPxTextBox ID="TxtFName2" runat="server" /></td></tr>
<tr><td>TxtMName2</td><td><dxe:ASPxTextBox ID="TxtMName2" runat="server" /></td></tr>
<tr><td>TxtLName2</td><td><dxe:ASPxTextBox ID="TxtLName2" runat="server" /></td></tr>
<tr><td>TxtSufx3</td><td><dxe:ASPxTextBox ID="TxtSufx3" runat="server" /></td></tr>
<tr><td>TxtFthrName2</td><td><dxe:ASPxTextBox ID="TxtFthrName2" runat="server" /></td></tr>
<tr><td>rdPanxmptY2</td><td><dxe:ASPxRadioButton ID="rdPanxmptY2" runat="server" GroupName="PanExempt2" Text="Yes" /></td></tr>
<tr><td>rdPanxmptN2</td><td><dxe:ASPxRadioButton ID="rdPanxmptN2" runat="server" GroupName="PanExempt2" Text="No" /></td></tr>
<tr><td>ComboPanExempt3</td><td><dxe:ASPxComboBox ID="ComboPanExempt3" runat="server" /></td></tr>
<tr><td>TxtPan2</td><td><dxe:ASPxTextBox ID="TxtPan2" runat="server" /></td></tr>
<tr><td>ComboPanVerificatn3</td><td><dxe:ASPxComboBox ID="ComboPanVerificatn3" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Verified" Value="Y" /><dxe:ListEditItem Text="Not Verified" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtUIN3</td><td><dxe:ASPxTextBox ID="TxtUIN3" runat="server" /></td></tr>
<tr><td>TxtDistrict3</td><td><dxe:ASPxTextBox ID="TxtDistrict3" runat="server" /></td></tr>
<tr><td>CbSkip2</td><td><dxe:ASPxCheckBox ID="CbSkip2" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<input type="button" value="Previous" onclick="ShowSection(3)" /> <input type="button" value="Save" onclick="SaveSection(4)" /> <span class="status" id="Status4"></span> <input type="button" value="Next" onclick="NextSection(4)" />
</div>
<div class="section" id="Sec5" style="display:none">
<h4>Product details</h4>
<div id="ProductInfo" class="kyc"></div><dxcp:ASPxCallbackPanel ID="CbpProductDtls" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpProductDtls_Callback">
<table>
<tr><td>MaturityDt</td><td><dxe:ASPxDateEdit ID="MaturityDt" runat="server" /></td></tr>
<tr><td>TxtLifeStyle</td><td><dxe:ASPxTextBox ID="TxtLifeStyle" runat="server" /></td></tr>
<tr><td>TxtGeoCode</td><td><asp:TextBox ID="TxtGeoCode" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtEduDegree</td><td><asp:TextBox ID="TxtEduDegree" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtBoFee</td><td><dxe:ASPxTextBox ID="TxtBoFee" runat="server" /></td></tr>
<tr><td>TxtLang</td><td><asp:TextBox ID="TxtLang" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtCatg4</td><td><dxe:ASPxTextBox ID="TxtCatg4" runat="server" /></td></tr>
<tr><td>TxtBnkOptn5</td><td><dxe:ASPxTextBox ID="TxtBnkOptn5" runat="server" /></td></tr>
<tr><td>TxtStaffRel</td><td><asp:TextBox ID="TxtStaffRel" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtStafCode</td><td><dxe:ASPxTextBox ID="TxtStafCode" runat="server" /></td></tr>
<tr><td>ComboRGESS</td><td><dxe:ASPxComboBox ID="ComboRGESS" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>ComboAnualReprt</td><td><dxe:ASPxComboBox ID="ComboAnualReprt" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>ComboPledge</td><td><dxe:ASPxComboBox ID="ComboPledge" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>ComboRTA</td><td><dxe:ASPxComboBox ID="ComboRTA" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>ComboBSDA</td><td><dxe:ASPxComboBox ID="ComboBSDA" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtSecAccess</td><td><asp:TextBox ID="TxtSecAccess" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtBoCatg</td><td><asp:TextBox ID="TxtBoCatg" runat="server" autocomplete="off" /></td></tr>
<tr><td>ComboBOsett</td><td><dxe:ASPxComboBox ID="ComboBOsett" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtIFSC</td><td><dxe:ASPxTextBox ID="TxtIFSC" runat="server" /></td></tr>
<tr><td>TxtRBIRef</td><td><dxe:ASPxTextBox ID="TxtRBIRef" runat="server" /></td></tr>
<tr><td>RBIaprvDt</td><td><dxe:ASPxDateEdit ID="RBIaprvDt" runat="server" /></td></tr>
<tr><td>TxtSebiReg</td><td><dxe:ASPxTextBox ID="TxtSebiReg" runat="server" /></td></tr>
<tr><td>TxtBenTaxStatus</td><td><asp:TextBox ID="TxtBenTaxStatus" runat="server" autocomplete="off" /></td></tr>
<tr><td>ComboSmartCrd</td><td><dxe:ASPxComboBox ID="ComboSmartCrd" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtSmartCrd</td><td><dxe:ASPxTextBox ID="TxtSmartCrd" runat="server" /></td></tr>
<tr><td>TxtSmrtCrdPin</td><td><dxe:ASPxTextBox ID="TxtSmrtCrdPin" runat="server" /></td></tr>
<tr><td>ComboEcsMandate</td><td><dxe:ASPxComboBox ID="ComboEcsMandate" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtElectronicConfrmatn</td><td><dxe:ASPxTextBox ID="TxtElectronicConfrmatn" runat="server" /></td></tr>
<tr><td>TxtDividndCurncy</td><td><asp:TextBox ID="TxtDividndCurncy" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtGrpCode</td><td><dxe:ASPxTextBox ID="TxtGrpCode" runat="server" /></td></tr>
<tr><td>TxtBoSubstatus</td><td><asp:TextBox ID="TxtBoSubstatus" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtClrngCorpID</td><td><asp:TextBox ID="TxtClrngCorpID" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtClrngMmbrID</td><td><dxe:ASPxTextBox ID="TxtClrngMmbrID" runat="server" /></td></tr>
<tr><td>TxtStckExchng</td><td><dxe:ASPxTextBox ID="TxtStckExchng" runat="server" /></td></tr>
<tr><td>ComboConfrmatnWavd</td><td><dxe:ASPxComboBox ID="ComboConfrmatnWavd" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtTtradngID</td><td><dxe:ASPxTextBox ID="TxtTtradngID" runat="server" /></td></tr>
<tr><td>TxtBOStatemntCycle</td><td><asp:TextBox ID="TxtBOStatemntCycle" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtBENFBnkCode</td><td><dxe:ASPxTextBox ID="TxtBENFBnkCode" runat="server" /></td></tr>
<tr><td>TxtBENFBnkAcType</td><td><asp:TextBox ID="TxtBENFBnkAcType" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtBENFBnkAcNo</td><td><dxe:ASPxTextBox ID="TxtBENFBnkAcNo" runat="server" /></td></tr>
<tr><td>TxtBENFBnkCCY</td><td><asp:TextBox ID="TxtBENFBnkCCY" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtDIVNDBnkAcType</td><td><asp:TextBox ID="TxtDIVNDBnkAcType" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtDIVNDBnkCode</td><td><dxe:ASPxTextBox ID="TxtDIVNDBnkCode" runat="server" /></td></tr>
<tr><td>TxtDIVNDBnkAcNo</td><td><dxe:ASPxTextBox ID="TxtDIVNDBnkAcNo" runat="server" /></td></tr>
<tr><td>TxtDIVNDBnkCCY</td><td><asp:TextBox ID="TxtDIVNDBnkCCY" runat="server" autocomplete="off" /></td></tr>
<asp:HiddenField ID="TxtGeoCode_hidden" runat="server" />
<asp:HiddenField ID="TxtEduDegree_hidden" runat="server" />
<asp:HiddenField ID="TxtLang_hidden" runat="server" />
<asp:HiddenField ID="TxtStaffRel_hidden" runat="server" />
<asp:HiddenField ID="TxtSecAccess_hidden" runat="server" />
<asp:HiddenField ID="TxtBoCatg_hidden" runat="server" />
<asp:HiddenField ID="TxtBenTaxStatus_hidden" runat="server" />
<asp:HiddenField ID="TxtDividndCurncy_hidden" runat="server" />
<asp:HiddenField ID="TxtBoSubstatus_hidden" runat="server" />
<asp:HiddenField ID="TxtClrngCorpID_hidden" runat="server" />
<asp:HiddenField ID="TxtBOStatemntCycle_hidden" runat="server" />
<asp:HiddenField ID="TxtBENFBnkAcType_hidden" runat="server" />
<asp:HiddenField ID="TxtBENFBnkCCY_hidden" runat="server" />
<asp:HiddenField ID="TxtDIVNDBnkAcType_hidden" runat="server" />
<asp:HiddenField ID="TxtDIVNDBnkCCY_hidden" runat="server" />
</table>
</dxcp:ASPxCallbackPanel>
<input type="button" value="Previous" onclick="ShowSection(4)" /> <input type="button" value="Save" onclick="SaveSection(5)" /> <span class="status" id="Status5"></span> <input type="button" value="Next" onclick="NextSection(5)" />
</div>
<div class="section" id="Sec6" style="display:none">
<h4>POA</h4>
<dxcp:ASPxCallbackPanel ID="CbpPOADtls" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpPOADtls_Callback">
<table>
<tr><td>TxtPoaId</td><td><asp:TextBox ID="TxtPoaId" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtPoaRegNo</td><td><dxe:ASPxTextBox ID="TxtPoaRegNo" runat="server" /></td></tr>
<tr><td>ComboPurposeCode</td><td><dxe:ASPxComboBox ID="ComboPurposeCode" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="POA for operating" Value="1" /><dxe:ListEditItem Text="POA for margin/pledge" Value="2" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>ComboGpaBpa</td><td><dxe:ASPxComboBox ID="ComboGpaBpa" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="GPA" Value="G" /><dxe:ListEditItem Text="BPA" Value="B" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>FormDt</td><td><dxe:ASPxDateEdit ID="FormDt" runat="server" /></td></tr>
<tr><td>ToDt</td><td><dxe:ASPxDateEdit ID="ToDt" runat="server" /></td></tr>
<tr><td>TxtUsrFld1</td><td><dxe:ASPxTextBox ID="TxtUsrFld1" runat="server" /></td></tr>
<tr><td>TxtUsrFld2</td><td><dxe:ASPxTextBox ID="TxtUsrFld2" runat="server" /></td></tr>
<tr><td>TxtRemarks</td><td><dxe:ASPxTextBox ID="TxtRemarks" runat="server" /></td></tr>
<tr><td>CbSkip3</td><td><dxe:ASPxCheckBox ID="CbSkip3" runat="server" Text="Skip this section" /></td></tr>
<asp:HiddenField ID="TxtPoaId_hidden" runat="server" />
</table>
</dxcp:ASPxCallbackPanel>
<input type="button" value="Previous" onclick="ShowSection(5)" /> <input type="button" value="Save" onclick="SaveSection(6)" /> <span class="status" id="Status6"></span> <input type="button" value="Next" onclick="NextSection(6)" />
</div>
<div class="section" id="Sec7" style="display:none">
<h4>Nominee</h4>
<dxcp:ASPxCallbackPanel ID="CbpNomineeNameAdrs" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpNomineeNameAdrs_Callback">
<table>
<tr><td>TxtTitl4</td><td><dxe:ASPxTextBox ID="TxtTitl4" runat="server" /></td></tr>
<tr><td>TxtFName3</td><td><dxe:ASPxTextBox ID="TxtFName3" runat="server" /></td></tr>
<tr><td>TxtMName3</td><td><dxe:ASPxTextBox ID="TxtMName3" runat="server" /></td></tr>
<tr><td>TxtLName3</td><td><dxe:ASPxTextBox ID="TxtLName3" runat="server" /></td></tr>
<tr><td>TxtSufx4</td><td><dxe:ASPxTextBox ID="TxtSufx4" runat="server" /></td></tr>
<tr><td>TxtFthrName3</td><td><dxe:ASPxTextBox ID="TxtFthrName3" runat="server" /></td></tr>
<tr><td>dobDt1</td><td><dxe:ASPxDateEdit ID="dobDt1" runat="server" /></td></tr>
<tr><td>TxtNomineeAdrs1</td><td><dxe:ASPxTextBox ID="TxtNomineeAdrs1" runat="server" /></td></tr>
<tr><td>TxtNomineeAdrs2</td><td><dxe:ASPxTextBox ID="TxtNomineeAdrs2" runat="server" /></td></tr>
<tr><td>TxtNomineeAdrs3</td><td><dxe:ASPxTextBox ID="TxtNomineeAdrs3" runat="server" /></td></tr>
<tr><td>ComboNomineeCity</td><td><dxe:ASPxComboBox ID="ComboNomineeCity" runat="server" /></td></tr>
<tr><td>TxtNomineePin</td><td><dxe:ASPxTextBox ID="TxtNomineePin" runat="server" /></td></tr>
<tr><td>ComboNomineeState</td><td><dxe:ASPxComboBox ID="ComboNomineeState" runat="server" /></td></tr>
<tr><td>ComboNomineeCountry</td><td><dxe:ASPxComboBox ID="ComboNomineeCountry" runat="server" /></td></tr>
<tr><td>TxtTelOfc1</td><td><dxe:ASPxTextBox ID="TxtTelOfc1" runat="server" /></td></tr>
<tr><td>TxtTelRes1</td><td><dxe:ASPxTextBox ID="TxtTelRes1" runat="server" /></td></tr>
<tr><td>TxtFaxNo1</td><td><dxe:ASPxTextBox ID="TxtFaxNo1" runat="server" /></td></tr>
<tr><td>TxtMobileNo1</td><td><dxe:ASPxTextBox ID="TxtMobileNo1" runat="server" /></td></tr>
<tr><td>TxtEmailID1</td><td><dxe:ASPxTextBox ID="TxtEmailID1" runat="server" /></td></tr>
<tr><td>TxtPan3</td><td><dxe:ASPxTextBox ID="TxtPan3" runat="server" /></td></tr>
<tr><td>TxtUIN4</td><td><dxe:ASPxTextBox ID="TxtUIN4" runat="server" /></td></tr>
<tr><td>TxtDistrict4</td><td><dxe:ASPxTextBox ID="TxtDistrict4" runat="server" /></td></tr>
<tr><td>CbSkip4</td><td><dxe:ASPxCheckBox ID="CbSkip4" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<input type="button" value="Previous" onclick="ShowSection(6)" /> <input type="button" value="Save" onclick="SaveSection(7)" /> <span class="status" id="Status7"></span> <input type="button" value="Next" onclick="NextSection(7)" />
</div>
<div class="section" id="Sec8" style="display:none">
<h4>Guardian</h4>
<dxcp:ASPxCallbackPanel ID="CbpGurdianNameAdrs" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpGurdianNameAdrs_Callback">
<table>
<tr><td>TxtTitl5</td><td><dxe:ASPxTextBox ID="TxtTitl5" runat="server" /></td></tr>
<tr><td>TxtFName4</td><td><dxe:ASPxTextBox ID="TxtFName4" runat="server" /></td></tr>
<tr><td>TxtMName4</td><td><dxe:ASPxTextBox ID="TxtMName4" runat="server" /></td></tr>
<tr><td>TxtLName4</td><td><dxe:ASPxTextBox ID="TxtLName4" runat="server" /></td></tr>
<tr><td>TxtSufx5</td><td><dxe:ASPxTextBox ID="TxtSufx5" runat="server" /></td></tr>
<tr><td>TxtFthrName4</td><td><dxe:ASPxTextBox ID="TxtFthrName4" runat="server" /></td></tr>
<tr><td>dobDt2</td><td><dxe:ASPxDateEdit ID="dobDt2" runat="server" /></td></tr>
<tr><td>TxtGurdianAdrs1</td><td><dxe:ASPxTextBox ID="TxtGurdianAdrs1" runat="server" /></td></tr>
<tr><td>TxtGurdianAdrs2</td><td><dxe:ASPxTextBox ID="TxtGurdianAdrs2" runat="server" /></td></tr>
<tr><td>TxtGurdianAdrs3</td><td><dxe:ASPxTextBox ID="TxtGurdianAdrs3" runat="server" /></td></tr>
<tr><td>ComboGurdianCity</td><td><dxe:ASPxComboBox ID="ComboGurdianCity" runat="server" /></td></tr>
<tr><td>TxtGurdianPin</td><td><dxe:ASPxTextBox ID="TxtGurdianPin" runat="server" /></td></tr>
<tr><td>ComboGurdianState</td><td><dxe:ASPxComboBox ID="ComboGurdianState" runat="server" /></td></tr>
<tr><td>ComboGurdianCountry</td><td><dxe:ASPxComboBox ID="ComboGurdianCountry" runat="server" /></td></tr>
<tr><td>TxtTelOfc2</td><td><dxe:ASPxTextBox ID="TxtTelOfc2" runat="server" /></td></tr>
<tr><td>TxtTelRes2</td><td><dxe:ASPxTextBox ID="TxtTelRes2" runat="server" /></td></tr>
<tr><td>TxtFaxNo2</td><td><dxe:ASPxTextBox ID="TxtFaxNo2" runat="server" /></td></tr>
<tr><td>TxtMobileNo2</td><td><dxe:ASPxTextBox ID="TxtMobileNo2" runat="server" /></td></tr>
<tr><td>TxtEmailID2</td><td><dxe:ASPxTextBox ID="TxtEmailID2" runat="server" /></td></tr>
<tr><td>TxtPan4</td><td><dxe:ASPxTextBox ID="TxtPan4" runat="server" /></td></tr>
<tr><td>TxtUIN5</td><td><dxe:ASPxTextBox ID="TxtUIN5" runat="server" /></td></tr>
<tr><td>TxtDistrict5</td><td><dxe:ASPxTextBox ID="TxtDistrict5" runat="server" /></td></tr>
<tr><td>CbSkip5</td><td><dxe:ASPxCheckBox ID="CbSkip5" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<input type="button" value="Previous" onclick="ShowSection(7)" /> <input type="button" value="Save" onclick="SaveSection(8)" /> <span class="status" id="Status8"></span> <input type="button" value="Next" onclick="NextSection(8)" />
</div>
<div class="section" id="Sec9" style="display:none">
<h4>Nominee's guardian</h4>
<dxcp:ASPxCallbackPanel ID="CbpNomGurdianNameAdrs" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpNomGurdianNameAdrs_Callback">
<table>
<tr><td>TxtTitl6</td><td><dxe:ASPxTextBox ID="TxtTitl6" runat="server" /></td></tr>
<tr><td>TxtFName5</td><td><dxe:ASPxTextBox ID="TxtFName5" runat="server" /></td></tr>
<tr><td>TxtMName5</td><td><dxe:ASPxTextBox ID="TxtMName5" runat="server" /></td></tr>
<tr><td>TxtLName5</td><td><dxe:ASPxTextBox ID="TxtLName5" runat="server" /></td></tr>
<tr><td>TxtSufx6</td><td><dxe:ASPxTextBox ID="TxtSufx6" runat="server" /></td></tr>
<tr><td>TxtFthrName5</td><td><dxe:ASPxTextBox ID="TxtFthrName5" runat="server" /></td></tr>
<tr><td>dobDt3</td><td><dxe:ASPxDateEdit ID="dobDt3" runat="server" /></td></tr>
<tr><td>TxtNomGurdianAdrs1</td><td><dxe:ASPxTextBox ID="TxtNomGurdianAdrs1" runat="server" /></td></tr>
<tr><td>TxtNomGurdianAdrs2</td><td><dxe:ASPxTextBox ID="TxtNomGurdianAdrs2" runat="server" /></td></tr>
<tr><td>TxtNomGurdianAdrs3</td><td><dxe:ASPxTextBox ID="TxtNomGurdianAdrs3" runat="server" /></td></tr>
<tr><td>ComboNomGurdianCity</td><td><dxe:ASPxComboBox ID="ComboNomGurdianCity" runat="server" /></td></tr>
<tr><td>TxtNomGurdianPin</td><td><dxe:ASPxTextBox ID="TxtNomGurdianPin" runat="server" /></td></tr>
<tr><td>ComboNomGurdianState</td><td><dxe:ASPxComboBox ID="ComboNomGurdianState" runat="server" /></td></tr>
<tr><td>ComboNomGurdianCountry</td><td><dxe:ASPxComboBox ID="ComboNomGurdianCountry" runat="server" /></td></tr>
<tr><td>TxtTelOfc3</td><td><dxe:ASPxTextBox ID="TxtTelOfc3" runat="server" /></td></tr>
<tr><td>TxtTelRes3</td><td><dxe:ASPxTextBox ID="TxtTelRes3" runat="server" /></td></tr>
<tr><td>TxtFaxNo3</td><td><dxe:ASPxTextBox ID="TxtFaxNo3" runat="server" /></td></tr>
<tr><td>TxtMobileNo3</td><td><dxe:ASPxTextBox ID="TxtMobileNo3" runat="server" /></td></tr>
<tr><td>TxtEmailID3</td><td><dxe:ASPxTextBox ID="TxtEmailID3" runat="server" /></td></tr>
<tr><td>TxtPan5</td><td><dxe:ASPxTextBox ID="TxtPan5" runat="server" /></td></tr>
<tr><td>TxtUIN6</td><td><dxe:ASPxTextBox ID="TxtUIN6" runat="server" /></td></tr>
<tr><td>TxtDistrict6</td><td><dxe:ASPxTextBox ID="TxtDistrict6" runat="server" /></td></tr>
<tr><td>CbSkip6</td><td><dxe:ASPxCheckBox ID="CbSkip6" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<input type="button" value="Previous" onclick="ShowSection(8)" /> <input type="button" value="Save" onclick="SaveSection(9)" /> <span class="status" id="Status9"></span> <input type="button" value="Submit entry" onclick="SubmitAll()" /> <input type="button" value="Reset entry" onclick="ResetAll()" />
</div>
</div>
</form>
</body>
</html>
