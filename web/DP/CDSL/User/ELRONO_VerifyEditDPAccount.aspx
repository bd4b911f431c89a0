<%@ Page Language="C#" AutoEventWireup="true" Inherits="DP_CDSL_User_ELRONO_VerifyEditDPAccount" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Verify DP Account - Edit</title>
<link rel="stylesheet" href="../../../App_Themes/CDSL/cdsl.css" />
<script type="text/javascript" src="../../../scripts/cdsl.js"></script>
<script type="text/javascript" src="../../../scripts/sections.js"></script>
<script type="text/javascript">
// The table cell (or div) of each value the sections show read-only, for the compare's marks.
var InfoCells = {
    FrstHlderInfo: ['Row1_Col1', 'Row1_Col2', 'Row1_Col3', 'Row3_Col1', 'Row4_Col1', 'Row4_Col1', 'Row4_Col1', 'Row4_Col1', 'Row4_Col1', 'Row4_Col1', 'Row4_Col1', 'Row6', 'Row5_Col1', 'Row5_Col1', 'Row5_Col1', 'Row5_Col1', 'Row5_Col1', 'Row5_Col1', 'Row5_Col1'],
    ContactInfo: ['Row7_Col1', 'Row7_Col1', 'Row7_Col1', 'Row7_Col1', 'Row7_Col1', 'Row8_Col1', 'Row9_Col1'],
    ProductInfo: ['Row33_Col3', 'Row34_Col1', 'Row34_Col3', 'Row36_Col3', 'Row37_Col1', 'Row37_Col3']
};
var MatchCells = '', MisMatchCells = '';

// flid is Single|Double_<application>_<company>_<profile>: reload the entry, and in Double mode
// compare it with the other profile's entry. Runs once the page has loaded (the panels' client
// objects are made when the document is ready).
function PageLoad() {
    window.addEventListener('load', function () {
        var flid = decodeURIComponent((/[?&]flid=([^&]*)/.exec(location.search) || ['', ''])[1]).split('_');
        LoadSections(flid[1]);
        if (flid[0] == 'Double') CbpCompare.PerformCallback('BindCompareControls');
    });
}
// Cells of differing fields red, the others plain; again after each section panel is redrawn.
function PaintCompare() {
    var ids = MatchCells.split('~');
    for (var i = 0; i < ids.length; i++) if (document.getElementById(ids[i])) document.getElementById(ids[i]).style.backgroundColor = '';
    ids = MisMatchCells.split('~');
    for (var i = 0; i < ids.length; i++) if (document.getElementById(ids[i])) document.getElementById(ids[i]).style.backgroundColor = 'red';
}
function CompareEndCallback(s) {
    MatchCells = s.cpMatchControls || '';
    MisMatchCells = s.cpMisMatchControls || '';
    PaintCompare();
    if (s.cpCompareControls == 'T') PopUpEdit.Show();
}
// The draft's dates come back as MM-dd-yyyy in the answers, not in the date boxes.
function DateOf(v) {
    var p = (v || '').split('-');
    return p.length == 3 ? new Date(p[2], p[0] - 1, p[1]) : null;
}
function PanelEndCallback(s) {
    SectionEndCallback(s);
    if (s == CbpNameAddress && s.cpBindFrstHlder) CbSame.SetValue(s.cpBindFrstHlder.split('~')[11] == 'True');
    if (s == CbpProductDtls && s.cpBindProductDtls) {
        var v = s.cpBindProductDtls.split('~');
        if (v[6]) MaturityDt.SetValue(DateOf(v[6]));
        if (v[7]) RBIaprvDt.SetValue(DateOf(v[7]));
    }
    if (s.cpBindNomineeDOB) dobDt1.SetValue(DateOf(s.cpBindNomineeDOB.split('~')[0]));
    if (s.cpBindGurdianDOB) dobDt2.SetValue(DateOf(s.cpBindGurdianDOB.split('~')[0]));
    if (s.cpBindNomGurdianDOB) dobDt3.SetValue(DateOf(s.cpBindNomGurdianDOB.split('~')[0]));
    PaintCompare();
}
</script>
</head>
<body>
<form id="form1" runat="server">
<dxcp:ASPxCallbackPanel ID="CbpCompare" runat="server" ClientSideEvents-EndCallback="CompareEndCallback" OnCallback="CbpCompare_Callback"></dxcp:ASPxCallbackPanel>
<dxpc:ASPxPopupControl ID="PopUpEdit" runat="server" HeaderText="Maker and checker entries differ">
<dxpc:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
<asp:Panel ID="Panel1" runat="server">
<p>The maker's and the checker's entries differ in the fields marked red.<br />Continue: stay and edit this entry. Back: return to the verification list.</p>
<dxe:ASPxButton ID="btnCont_PopUpEdit" runat="server" Text="Continue" ClientSideEvents-Click="function(s, e) { PopUpEdit.Hide(); }" />
<dxe:ASPxButton ID="btnBack_PopUpEdit" runat="server" Text="Back" ClientSideEvents-Click="function(s, e) { parent.btnShow_Click(); }" />
</asp:Panel>
</dxpc:PopupControlContentControl>
</dxpc:ASPxPopupControl>
<div id="Entry">
<div id="Div_FNameAddress" runat="server" class="section" style="display:none">
<h4>Name and address</h4>
<div id="FrstHlderInfo" class="kyc"></div><dxcp:ASPxCallbackPanel ID="CbpNameAddress" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpNameAddress_Callback">
<table>
<tr><td>TxtProductType</td><td id="Row00_Col1"><asp:TextBox ID="TxtProductType" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtProductType_hidden" runat="server" /></td></tr>
<tr><td>TxtTitl1</td><td id="Row0_Col2"><dxe:ASPxTextBox ID="TxtTitl1" runat="server" /></td></tr>
<tr><td>TxtSufx1</td><td id="Row2_Col1"><dxe:ASPxTextBox ID="TxtSufx1" runat="server" /></td></tr>
<tr><td>CbSame</td><td><dxe:ASPxCheckBox ID="CbSame" runat="server" Enabled="false" Text="Permanent address same as correspondence (KYC)" /></td></tr>
<tr><td>CbNameAdrs</td><td><dxe:ASPxCheckBox ID="CbNameAdrs" runat="server" Text="Name and address checked" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<dxe:ASPxButton ID="BtnSaveNameAddress" runat="server" Text="Save" ClientSideEvents-Click="function(s, e) { SaveSection(0); }" /> <dxe:ASPxButton ID="BtnEditNameAdrs" runat="server" Text="Edit" ClientSideEvents-Click="function(s, e) { LoadSection(0); }" /> <span class="status" id="Status0"></span> <dxe:ASPxButton ID="BtnNext00" runat="server" Text="Next" ClientSideEvents-Click="function(s, e) { NextSection(0); }" />
</div>
<div id="Div_FContactPan" runat="server" class="section" style="display:none">
<h4>Contact and PAN</h4>
<div id="ContactInfo" class="kyc"></div><dxcp:ASPxCallbackPanel ID="CbpContactPan" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpContactPan_Callback">
<table>
<tr><td>ComboPanExempt1</td><td id="Row8_Col2"><dxe:ASPxComboBox ID="ComboPanExempt1" runat="server" /></td></tr>
<tr><td>ComboPanVerificatn1</td><td id="Row9_Col2"><dxe:ASPxComboBox ID="ComboPanVerificatn1" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Verified" Value="Y" /><dxe:ListEditItem Text="Not Verified" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtUIN1</td><td id="Row90_Col1"><dxe:ASPxTextBox ID="TxtUIN1" runat="server" /></td></tr>
<tr><td>TxtDistrict1</td><td id="Row10_Col1"><dxe:ASPxTextBox ID="TxtDistrict1" runat="server" /></td></tr>
<tr><td>CbChecked</td><td><dxe:ASPxCheckBox ID="CbChecked" runat="server" Text="Contact and PAN checked" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<dxe:ASPxButton ID="BtnPrvs00" runat="server" Text="Previous" ClientSideEvents-Click="function(s, e) { ShowSection(0); }" /> <dxe:ASPxButton ID="BtnSaveContactPan" runat="server" Text="Save" ClientSideEvents-Click="function(s, e) { SaveSection(1); }" /> <dxe:ASPxButton ID="BtnEditContactPan" runat="server" Text="Edit" ClientSideEvents-Click="function(s, e) { LoadSection(1); }" /> <span class="status" id="Status1"></span> <dxe:ASPxButton ID="BtnNext0" runat="server" Text="Next" ClientSideEvents-Click="function(s, e) { NextSection(1); }" />
</div>
<div id="Div_FUserDefined" runat="server" class="section" style="display:none">
<h4>User-defined fields</h4>
<dxcp:ASPxCallbackPanel ID="CbpUserDefined" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpUserDefined_Callback">
<table>
<tr><td>TxtUsrTxt1</td><td id="Row100_Col1"><dxe:ASPxTextBox ID="TxtUsrTxt1" runat="server" /></td></tr>
<tr><td>TxtUsrTxt2</td><td id="Row101_Col1"><dxe:ASPxTextBox ID="TxtUsrTxt2" runat="server" /></td></tr>
<tr><td>TxtUsrTxt3</td><td id="Row102_Col1"><dxe:ASPxTextBox ID="TxtUsrTxt3" runat="server" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<dxe:ASPxButton ID="BtnPrvs0" runat="server" Text="Previous" ClientSideEvents-Click="function(s, e) { ShowSection(1); }" /> <dxe:ASPxButton ID="BtnSaveUserDefined" runat="server" Text="Save" ClientSideEvents-Click="function(s, e) { SaveSection(2); }" /> <dxe:ASPxButton ID="BtnEditUserDefined" runat="server" Text="Edit" ClientSideEvents-Click="function(s, e) { LoadSection(2); }" /> <span class="status" id="Status2"></span> <dxe:ASPxButton ID="BtnNext1" runat="server" Text="Next" ClientSideEvents-Click="function(s, e) { NextSection(2); }" />
</div>
<div id="Div_SecondAccount" runat="server" class="section" style="display:none">
<h4>Second holder</h4>
<dxcp:ASPxCallbackPanel ID="CbpSecondAccountHlder" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpSecondAccountHlder_Callback">
<table>
<tr><td>TxtTitl2</td><td id="Row13_Col1"><dxe:ASPxTextBox ID="TxtTitl2" runat="server" /></td></tr>
<tr><td>TxtFName1</td><td id="Row15_Col1"><dxe:ASPxTextBox ID="TxtFName1" runat="server" /></td></tr>
<tr><td>TxtMName1</td><td id="Row15_Col2"><dxe:ASPxTextBox ID="TxtMName1" runat="server" /></td></tr>
<tr><td>TxtLName1</td><td id="Row15_Col3"><dxe:ASPxTextBox ID="TxtLName1" runat="server" /></td></tr>
<tr><td>TxtSufx2</td><td id="Row16_Col1"><dxe:ASPxTextBox ID="TxtSufx2" runat="server" /></td></tr>
<tr><td>TxtFthrName1</td><td id="Row17_Col1"><dxe:ASPxTextBox ID="TxtFthrName1" runat="server" /></td></tr>
<tr><td colspan="2" id="Row18_Col1"><table><tr><td>rdPanxmptY1</td><td><dxe:ASPxRadioButton ID="rdPanxmptY1" runat="server" GroupName="PanExempt1" Text="Yes" /></td></tr><tr><td>rdPanxmptN1</td><td><dxe:ASPxRadioButton ID="rdPanxmptN1" runat="server" GroupName="PanExempt1" Text="No" /></td></tr></table></td></tr>
<tr><td>ComboPanExempt2</td><td id="Row18_Col2"><dxe:ASPxComboBox ID="ComboPanExempt2" runat="server" /></td></tr>
<tr><td>TxtPan1</td><td id="Row19_Col1"><dxe:ASPxTextBox ID="TxtPan1" runat="server" /></td></tr>
<tr><td>ComboPanVerificatn2</td><td id="Row19_Col2"><dxe:ASPxComboBox ID="ComboPanVerificatn2" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Verified" Value="Y" /><dxe:ListEditItem Text="Not Verified" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtUIN2</td><td id="Row190_Col2"><dxe:ASPxTextBox ID="TxtUIN2" runat="server" /></td></tr>
<tr><td>TxtDistrict2</td><td id="Row20_Col1"><dxe:ASPxTextBox ID="TxtDistrict2" runat="server" /></td></tr>
<tr><td>CbSkip1</td><td id="divSkipSecondAccHolder"><dxe:ASPxCheckBox ID="CbSkip1" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<dxe:ASPxButton ID="BtnPrvs1" runat="server" Text="Previous" ClientSideEvents-Click="function(s, e) { ShowSection(2); }" /> <dxe:ASPxButton ID="BtnSaveScndAcntHlder" runat="server" Text="Save" ClientSideEvents-Click="function(s, e) { SaveSection(3); }" /> <dxe:ASPxButton ID="BtnEditScndAcntHlder" runat="server" Text="Edit" ClientSideEvents-Click="function(s, e) { LoadSection(3); }" /> <span class="status" id="Status3"></span> <dxe:ASPxButton ID="BtnNext2" runat="server" Text="Next" ClientSideEvents-Click="function(s, e) { NextSection(3); }" />
</div>
<div id="Div_ThirdAccount" runat="server" class="section" style="display:none">
<h4>Third holder</h4>
<dxcp:ASPxCallbackPanel ID="CbpThirdAccountHlder" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpThirdAccountHlder_Callback">
<table>
<tr><td>TxtTitl3</td><td id="Row23_Col1"><dxe:ASPxTextBox ID="TxtTitl3" runat="server" /></td></tr>
<tr><td>TxtFName2</td><td id="Row24_Col1"><dxe:ASPxTextBox ID="TxtFName2" runat="server" /></td></tr>
<tr><td>TxtMName2</td><td id="Row24_Col2"><dxe:ASPxTextBox ID="TxtMName2" runat="server" /></td></tr>
<tr><td>TxtLName2</td><td id="Row24_Col3"><dxe:ASPxTextBox ID="TxtLName2" runat="server" /></td></tr>
<tr><td>TxtSufx3</td><td id="Row25_Col1"><dxe:ASPxTextBox ID="TxtSufx3" runat="server" /></td></tr>
<tr><td>TxtFthrName2</td><td id="Row26_Col1"><dxe:ASPxTextBox ID="TxtFthrName2" runat="server" /></td></tr>
<tr><td colspan="2" id="Row27_Col1"><table><tr><td>rdPanxmptY2</td><td><dxe:ASPxRadioButton ID="rdPanxmptY2" runat="server" GroupName="PanExempt2" Text="Yes" /></td></tr><tr><td>rdPanxmptN2</td><td><dxe:ASPxRadioButton ID="rdPanxmptN2" runat="server" GroupName="PanExempt2" Text="No" /></td></tr></table></td></tr>
<tr><td>ComboPanExempt3</td><td id="Row27_Col2"><dxe:ASPxComboBox ID="ComboPanExempt3" runat="server" /></td></tr>
<tr><td>TxtPan2</td><td id="Row28_Col1"><dxe:ASPxTextBox ID="TxtPan2" runat="server" /></td></tr>
<tr><td>ComboPanVerificatn3</td><td id="Row28_Col2"><dxe:ASPxComboBox ID="ComboPanVerificatn3" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Verified" Value="Y" /><dxe:ListEditItem Text="Not Verified" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtUIN3</td><td id="Row280_Col1"><dxe:ASPxTextBox ID="TxtUIN3" runat="server" /></td></tr>
<tr><td>TxtDistrict3</td><td id="Row29_Col1"><dxe:ASPxTextBox ID="TxtDistrict3" runat="server" /></td></tr>
<tr><td>CbSkip2</td><td id="Row23_Col2"><dxe:ASPxCheckBox ID="CbSkip2" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<dxe:ASPxButton ID="BtnPrvs2" runat="server" Text="Previous" ClientSideEvents-Click="function(s, e) { ShowSection(3); }" /> <dxe:ASPxButton ID="BtnSaveThrdAcntHlder" runat="server" Text="Save" ClientSideEvents-Click="function(s, e) { SaveSection(4); }" /> <dxe:ASPxButton ID="BtnEditThrdAcntHlder" runat="server" Text="Edit" ClientSideEvents-Click="function(s, e) { LoadSection(4); }" /> <span class="status" id="Status4"></span> <dxe:ASPxButton ID="BtnNext3" runat="server" Text="Next" ClientSideEvents-Click="function(s, e) { NextSection(4); }" />
</div>
<div id="Div_Product" runat="server" class="section" style="display:none">
<h4>Product details</h4>
<div id="ProductInfo" class="kyc"></div><dxcp:ASPxCallbackPanel ID="CbpProductDtls" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpProductDtls_Callback">
<table>
<tr><td>MaturityDt</td><td id="Row33_Col1"><dxe:ASPxDateEdit ID="MaturityDt" runat="server" /></td></tr>
<tr><td>TxtLifeStyle</td><td id="Row35_Col1"><dxe:ASPxTextBox ID="TxtLifeStyle" runat="server" /></td></tr>
<tr><td>TxtGeoCode</td><td id="Row35_Col3"><asp:TextBox ID="TxtGeoCode" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtGeoCode_hidden" runat="server" /></td></tr>
<tr><td>TxtEduDegree</td><td id="Row36_Col1"><asp:TextBox ID="TxtEduDegree" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtEduDegree_hidden" runat="server" /></td></tr>
<tr><td>TxtBoFee</td><td id="Row38_Col1"><dxe:ASPxTextBox ID="TxtBoFee" runat="server" /></td></tr>
<tr><td>TxtLang</td><td id="Row38_Col3"><asp:TextBox ID="TxtLang" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtLang_hidden" runat="server" /></td></tr>
<tr><td>TxtCatg4</td><td id="Row39_Col1"><dxe:ASPxTextBox ID="TxtCatg4" runat="server" /></td></tr>
<tr><td>TxtBnkOptn5</td><td id="Row39_Col3"><dxe:ASPxTextBox ID="TxtBnkOptn5" runat="server" /></td></tr>
<tr><td>TxtStaffRel</td><td id="Row40_Col1"><asp:TextBox ID="TxtStaffRel" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtStaffRel_hidden" runat="server" /></td></tr>
<tr><td>TxtStafCode</td><td id="Row40_Col3"><dxe:ASPxTextBox ID="TxtStafCode" runat="server" /></td></tr>
<tr><td>ComboRGESS</td><td id="Row41_Col1"><dxe:ASPxComboBox ID="ComboRGESS" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>ComboAnualReprt</td><td id="Row41_Col3"><dxe:ASPxComboBox ID="ComboAnualReprt" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>ComboPledge</td><td id="Row42_Col1"><dxe:ASPxComboBox ID="ComboPledge" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>ComboRTA</td><td id="Row42_Col3"><dxe:ASPxComboBox ID="ComboRTA" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>ComboBSDA</td><td id="Row43_Col1"><dxe:ASPxComboBox ID="ComboBSDA" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtSecAccess</td><td id="Row43_Col3"><asp:TextBox ID="TxtSecAccess" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtSecAccess_hidden" runat="server" /></td></tr>
<tr><td>TxtBoCatg</td><td id="Row44_Col1"><asp:TextBox ID="TxtBoCatg" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtBoCatg_hidden" runat="server" /></td></tr>
<tr><td>ComboBOsett</td><td id="Row44_Col3"><dxe:ASPxComboBox ID="ComboBOsett" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtIFSC</td><td id="Row45_Col1"><dxe:ASPxTextBox ID="TxtIFSC" runat="server" /></td></tr>
<tr><td>TxtRBIRef</td><td id="Row45_Col3"><dxe:ASPxTextBox ID="TxtRBIRef" runat="server" /></td></tr>
<tr><td>RBIaprvDt</td><td id="Row46_Col1"><dxe:ASPxDateEdit ID="RBIaprvDt" runat="server" /></td></tr>
<tr><td>TxtSebiReg</td><td id="Row46_Col3"><dxe:ASPxTextBox ID="TxtSebiReg" runat="server" /></td></tr>
<tr><td>TxtBenTaxStatus</td><td id="Row47_Col1"><asp:TextBox ID="TxtBenTaxStatus" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtBenTaxStatus_hidden" runat="server" /></td></tr>
<tr><td>ComboSmartCrd</td><td id="Row47_Col3"><dxe:ASPxComboBox ID="ComboSmartCrd" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtSmartCrd</td><td id="Row48_Col1"><dxe:ASPxTextBox ID="TxtSmartCrd" runat="server" /></td></tr>
<tr><td>TxtSmrtCrdPin</td><td id="Row48_Col3"><dxe:ASPxTextBox ID="TxtSmrtCrdPin" runat="server" /></td></tr>
<tr><td>ComboEcsMandate</td><td id="Row49_Col1"><dxe:ASPxComboBox ID="ComboEcsMandate" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtElectronicConfrmatn</td><td id="Row49_Col3"><dxe:ASPxTextBox ID="TxtElectronicConfrmatn" runat="server" /></td></tr>
<tr><td>TxtDividndCurncy</td><td id="Row50_Col1"><asp:TextBox ID="TxtDividndCurncy" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtDividndCurncy_hidden" runat="server" /></td></tr>
<tr><td>TxtGrpCode</td><td id="Row5_Col3"><dxe:ASPxTextBox ID="TxtGrpCode" runat="server" /></td></tr>
<tr><td>TxtBoSubstatus</td><td id="Row51_Col1"><asp:TextBox ID="TxtBoSubstatus" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtBoSubstatus_hidden" runat="server" /></td></tr>
<tr><td>TxtClrngCorpID</td><td id="Row51_Col3"><asp:TextBox ID="TxtClrngCorpID" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtClrngCorpID_hidden" runat="server" /></td></tr>
<tr><td>TxtClrngMmbrID</td><td id="Row52_Col1"><dxe:ASPxTextBox ID="TxtClrngMmbrID" runat="server" /></td></tr>
<tr><td>TxtStckExchng</td><td id="Row52_Col3"><dxe:ASPxTextBox ID="TxtStckExchng" runat="server" /></td></tr>
<tr><td>ComboConfrmatnWavd</td><td id="Row53_Col1"><dxe:ASPxComboBox ID="ComboConfrmatnWavd" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Yes" Value="Y" /><dxe:ListEditItem Text="No" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtTtradngID</td><td id="Row53_Col3"><dxe:ASPxTextBox ID="TxtTtradngID" runat="server" /></td></tr>
<tr><td>TxtBOStatemntCycle</td><td id="Row54_Col1"><asp:TextBox ID="TxtBOStatemntCycle" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtBOStatemntCycle_hidden" runat="server" /></td></tr>
<tr><td>TxtBENFBnkCode</td><td id="Row54_Col3"><dxe:ASPxTextBox ID="TxtBENFBnkCode" runat="server" /></td></tr>
<tr><td>TxtBENFBnkAcType</td><td id="Row55_Col1"><asp:TextBox ID="TxtBENFBnkAcType" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtBENFBnkAcType_hidden" runat="server" /></td></tr>
<tr><td>TxtBENFBnkAcNo</td><td id="Row55_Col3"><dxe:ASPxTextBox ID="TxtBENFBnkAcNo" runat="server" /></td></tr>
<tr><td>TxtBENFBnkCCY</td><td id="Row56_Col1"><asp:TextBox ID="TxtBENFBnkCCY" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtBENFBnkCCY_hidden" runat="server" /></td></tr>
<tr><td>TxtDIVNDBnkAcType</td><td id="Row56_Col3"><asp:TextBox ID="TxtDIVNDBnkAcType" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtDIVNDBnkAcType_hidden" runat="server" /></td></tr>
<tr><td>TxtDIVNDBnkCode</td><td id="Row57_Col1"><dxe:ASPxTextBox ID="TxtDIVNDBnkCode" runat="server" /></td></tr>
<tr><td>TxtDIVNDBnkAcNo</td><td id="Row57_Col3"><dxe:ASPxTextBox ID="TxtDIVNDBnkAcNo" runat="server" /></td></tr>
<tr><td>TxtDIVNDBnkCCY</td><td id="Row58_Col1"><asp:TextBox ID="TxtDIVNDBnkCCY" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtDIVNDBnkCCY_hidden" runat="server" /></td></tr>
<tr><td>DPIntrnlRefNo (not entered here)</td><td id="Row32_Col1"></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<dxe:ASPxButton ID="BtnPrvs3" runat="server" Text="Previous" ClientSideEvents-Click="function(s, e) { ShowSection(4); }" /> <dxe:ASPxButton ID="BtnSaveProductDtls" runat="server" Text="Save" ClientSideEvents-Click="function(s, e) { SaveSection(5); }" /> <dxe:ASPxButton ID="BtnEditProductDtls" runat="server" Text="Edit" ClientSideEvents-Click="function(s, e) { LoadSection(5); }" /> <span class="status" id="Status5"></span> <dxe:ASPxButton ID="BtnNext4" runat="server" Text="Next" ClientSideEvents-Click="function(s, e) { NextSection(5); }" />
</div>
<div id="Div_POA" runat="server" class="section" style="display:none">
<h4>POA</h4>
<dxcp:ASPxCallbackPanel ID="CbpPOADtls" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpPOADtls_Callback">
<table>
<tr><td>TxtPoaId</td><td id="Row59_Col1"><asp:TextBox ID="TxtPoaId" runat="server" autocomplete="off" /><asp:HiddenField ID="TxtPoaId_hidden" runat="server" /></td></tr>
<tr><td>TxtPoaRegNo</td><td id="Row59_Col3"><dxe:ASPxTextBox ID="TxtPoaRegNo" runat="server" /></td></tr>
<tr><td>ComboPurposeCode</td><td id="Row60_Col1"><dxe:ASPxComboBox ID="ComboPurposeCode" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="POA for operating" Value="1" /><dxe:ListEditItem Text="POA for margin/pledge" Value="2" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>ComboGpaBpa</td><td id="Row60_Col3"><dxe:ASPxComboBox ID="ComboGpaBpa" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="GPA" Value="G" /><dxe:ListEditItem Text="BPA" Value="B" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>FormDt</td><td id="Row61_Col1"><dxe:ASPxDateEdit ID="FormDt" runat="server" /></td></tr>
<tr><td>ToDt</td><td id="Row61_Col3"><dxe:ASPxDateEdit ID="ToDt" runat="server" /></td></tr>
<tr><td>TxtUsrFld1</td><td id="Row62_Col1"><dxe:ASPxTextBox ID="TxtUsrFld1" runat="server" /></td></tr>
<tr><td>TxtUsrFld2</td><td id="Row62_Col3"><dxe:ASPxTextBox ID="TxtUsrFld2" runat="server" /></td></tr>
<tr><td>TxtRemarks</td><td id="Row63_Col1"><dxe:ASPxTextBox ID="TxtRemarks" runat="server" /></td></tr>
<tr><td>CbSkip3</td><td id="Row59_Col4"><dxe:ASPxCheckBox ID="CbSkip3" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<dxe:ASPxButton ID="BtnPrvs4" runat="server" Text="Previous" ClientSideEvents-Click="function(s, e) { ShowSection(5); }" /> <dxe:ASPxButton ID="BtnSavePOADtls" runat="server" Text="Save" ClientSideEvents-Click="function(s, e) { SaveSection(6); }" /> <dxe:ASPxButton ID="BtnEditPOADtls" runat="server" Text="Edit" ClientSideEvents-Click="function(s, e) { LoadSection(6); }" /> <span class="status" id="Status6"></span> <dxe:ASPxButton ID="BtnNextPOADtls" runat="server" Text="Next" ClientSideEvents-Click="function(s, e) { NextSection(6); }" />
</div>
<div id="Div_Nominee" runat="server" class="section" style="display:none">
<h4>Nominee</h4>
<dxcp:ASPxCallbackPanel ID="CbpNomineeNameAdrs" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpNomineeNameAdrs_Callback">
<table>
<tr><td>TxtTitl4</td><td id="Row66_Col1"><dxe:ASPxTextBox ID="TxtTitl4" runat="server" /></td></tr>
<tr><td>TxtFName3</td><td id="Row67_Col1"><dxe:ASPxTextBox ID="TxtFName3" runat="server" /></td></tr>
<tr><td>TxtMName3</td><td id="Row67_Col2"><dxe:ASPxTextBox ID="TxtMName3" runat="server" /></td></tr>
<tr><td>TxtLName3</td><td id="Row67_Col3"><dxe:ASPxTextBox ID="TxtLName3" runat="server" /></td></tr>
<tr><td>TxtSufx4</td><td id="Row68_Col1"><dxe:ASPxTextBox ID="TxtSufx4" runat="server" /></td></tr>
<tr><td>TxtFthrName3</td><td id="Row69_Col1"><dxe:ASPxTextBox ID="TxtFthrName3" runat="server" /></td></tr>
<tr><td>dobDt1</td><td id="Row690_Col1"><dxe:ASPxDateEdit ID="dobDt1" runat="server" /></td></tr>
<tr><td colspan="2" id="Row70_Col1"><table><tr><td>TxtNomineeAdrs1</td><td><dxe:ASPxTextBox ID="TxtNomineeAdrs1" runat="server" /></td></tr><tr><td>TxtNomineeAdrs2</td><td><dxe:ASPxTextBox ID="TxtNomineeAdrs2" runat="server" /></td></tr><tr><td>TxtNomineeAdrs3</td><td><dxe:ASPxTextBox ID="TxtNomineeAdrs3" runat="server" /></td></tr><tr><td>ComboNomineeCity</td><td><dxe:ASPxComboBox ID="ComboNomineeCity" runat="server" /></td></tr><tr><td>TxtNomineePin</td><td><dxe:ASPxTextBox ID="TxtNomineePin" runat="server" /></td></tr><tr><td>ComboNomineeState</td><td><dxe:ASPxComboBox ID="ComboNomineeState" runat="server" /></td></tr><tr><td>ComboNomineeCountry</td><td><dxe:ASPxComboBox ID="ComboNomineeCountry" runat="server" /></td></tr></table></td></tr>
<tr><td colspan="2" id="Row702"><table><tr><td>TxtTelOfc1</td><td><dxe:ASPxTextBox ID="TxtTelOfc1" runat="server" /></td></tr><tr><td>TxtTelRes1</td><td><dxe:ASPxTextBox ID="TxtTelRes1" runat="server" /></td></tr><tr><td>TxtFaxNo1</td><td><dxe:ASPxTextBox ID="TxtFaxNo1" runat="server" /></td></tr><tr><td>TxtMobileNo1</td><td><dxe:ASPxTextBox ID="TxtMobileNo1" runat="server" /></td></tr><tr><td>TxtEmailID1</td><td><dxe:ASPxTextBox ID="TxtEmailID1" runat="server" /></td></tr></table></td></tr>
<tr><td>TxtPan3</td><td id="Row703_Col1"><dxe:ASPxTextBox ID="TxtPan3" runat="server" /></td></tr>
<tr><td>TxtUIN4</td><td id="Row704_Col1"><dxe:ASPxTextBox ID="TxtUIN4" runat="server" /></td></tr>
<tr><td>TxtDistrict4</td><td id="Row705_Col1"><dxe:ASPxTextBox ID="TxtDistrict4" runat="server" /></td></tr>
<tr><td>CbSkip4</td><td id="divSkipNomineeNameAddress"><dxe:ASPxCheckBox ID="CbSkip4" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<dxe:ASPxButton ID="BtnPrvsNomineeNameAdrs" runat="server" Text="Previous" ClientSideEvents-Click="function(s, e) { ShowSection(6); }" /> <dxe:ASPxButton ID="BtnSaveNomineeNameAdrs" runat="server" Text="Save" ClientSideEvents-Click="function(s, e) { SaveSection(7); }" /> <dxe:ASPxButton ID="BtnEditNomineeNameAdrs" runat="server" Text="Edit" ClientSideEvents-Click="function(s, e) { LoadSection(7); }" /> <span class="status" id="Status7"></span> <dxe:ASPxButton ID="BtnNextNomineeNameAdrs" runat="server" Text="Next" ClientSideEvents-Click="function(s, e) { NextSection(7); }" />
</div>
<div id="Div_Gurdian" runat="server" class="section" style="display:none">
<h4>Guardian</h4>
<dxcp:ASPxCallbackPanel ID="CbpGurdianNameAdrs" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpGurdianNameAdrs_Callback">
<table>
<tr><td>TxtTitl5</td><td id="Row71_Col1"><dxe:ASPxTextBox ID="TxtTitl5" runat="server" /></td></tr>
<tr><td>TxtFName4</td><td id="Row72_Col1"><dxe:ASPxTextBox ID="TxtFName4" runat="server" /></td></tr>
<tr><td>TxtMName4</td><td id="Row72_Col2"><dxe:ASPxTextBox ID="TxtMName4" runat="server" /></td></tr>
<tr><td>TxtLName4</td><td id="Row72_Col3"><dxe:ASPxTextBox ID="TxtLName4" runat="server" /></td></tr>
<tr><td>TxtSufx5</td><td id="Row73_Col1"><dxe:ASPxTextBox ID="TxtSufx5" runat="server" /></td></tr>
<tr><td>TxtFthrName4</td><td id="Row74_Col1"><dxe:ASPxTextBox ID="TxtFthrName4" runat="server" /></td></tr>
<tr><td>dobDt2</td><td id="Row740_Col1"><dxe:ASPxDateEdit ID="dobDt2" runat="server" /></td></tr>
<tr><td colspan="2" id="Row75_Col1"><table><tr><td>TxtGurdianAdrs1</td><td><dxe:ASPxTextBox ID="TxtGurdianAdrs1" runat="server" /></td></tr><tr><td>TxtGurdianAdrs2</td><td><dxe:ASPxTextBox ID="TxtGurdianAdrs2" runat="server" /></td></tr><tr><td>TxtGurdianAdrs3</td><td><dxe:ASPxTextBox ID="TxtGurdianAdrs3" runat="server" /></td></tr><tr><td>ComboGurdianCity</td><td><dxe:ASPxComboBox ID="ComboGurdianCity" runat="server" /></td></tr><tr><td>TxtGurdianPin</td><td><dxe:ASPxTextBox ID="TxtGurdianPin" runat="server" /></td></tr><tr><td>ComboGurdianState</td><td><dxe:ASPxComboBox ID="ComboGurdianState" runat="server" /></td></tr><tr><td>ComboGurdianCountry</td><td><dxe:ASPxComboBox ID="ComboGurdianCountry" runat="server" /></td></tr></table></td></tr>
<tr><td colspan="2" id="Row751"><table><tr><td>TxtTelOfc2</td><td><dxe:ASPxTextBox ID="TxtTelOfc2" runat="server" /></td></tr><tr><td>TxtTelRes2</td><td><dxe:ASPxTextBox ID="TxtTelRes2" runat="server" /></td></tr><tr><td>TxtFaxNo2</td><td><dxe:ASPxTextBox ID="TxtFaxNo2" runat="server" /></td></tr><tr><td>TxtMobileNo2</td><td><dxe:ASPxTextBox ID="TxtMobileNo2" runat="server" /></td></tr><tr><td>TxtEmailID2</td><td><dxe:ASPxTextBox ID="TxtEmailID2" runat="server" /></td></tr></table></td></tr>
<tr><td>TxtPan4</td><td id="Row752_Col1"><dxe:ASPxTextBox ID="TxtPan4" runat="server" /></td></tr>
<tr><td>TxtUIN5</td><td id="Row753_Col1"><dxe:ASPxTextBox ID="TxtUIN5" runat="server" /></td></tr>
<tr><td>TxtDistrict5</td><td id="Row754_Col1"><dxe:ASPxTextBox ID="TxtDistrict5" runat="server" /></td></tr>
<tr><td>CbSkip5</td><td id="divSkipGurdianNameAddress"><dxe:ASPxCheckBox ID="CbSkip5" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<dxe:ASPxButton ID="BtnPrvsGurdianNameAdrs" runat="server" Text="Previous" ClientSideEvents-Click="function(s, e) { ShowSection(7); }" /> <dxe:ASPxButton ID="BtnSaveGurdianNameAdrs" runat="server" Text="Save" ClientSideEvents-Click="function(s, e) { SaveSection(8); }" /> <dxe:ASPxButton ID="BtnEditGurdianNameAdrs" runat="server" Text="Edit" ClientSideEvents-Click="function(s, e) { LoadSection(8); }" /> <span class="status" id="Status8"></span> <dxe:ASPxButton ID="BtnNextGurdianNameAdrs" runat="server" Text="Next" ClientSideEvents-Click="function(s, e) { NextSection(8); }" />
</div>
<div id="Div_NomGurdian" runat="server" class="section" style="display:none">
<h4>Nominee's guardian</h4>
<dxcp:ASPxCallbackPanel ID="CbpNomGurdianNameAdrs" runat="server" ClientSideEvents-EndCallback="PanelEndCallback" OnCallback="CbpNomGurdianNameAdrs_Callback">
<table>
<tr><td>TxtTitl6</td><td id="Row76_Col1"><dxe:ASPxTextBox ID="TxtTitl6" runat="server" /></td></tr>
<tr><td>TxtFName5</td><td id="Row77_Col1"><dxe:ASPxTextBox ID="TxtFName5" runat="server" /></td></tr>
<tr><td>TxtMName5</td><td id="Row77_Col2"><dxe:ASPxTextBox ID="TxtMName5" runat="server" /></td></tr>
<tr><td>TxtLName5</td><td id="Row77_Col3"><dxe:ASPxTextBox ID="TxtLName5" runat="server" /></td></tr>
<tr><td>TxtSufx6</td><td id="Row78_Col1"><dxe:ASPxTextBox ID="TxtSufx6" runat="server" /></td></tr>
<tr><td>TxtFthrName5</td><td id="Row79_Col1"><dxe:ASPxTextBox ID="TxtFthrName5" runat="server" /></td></tr>
<tr><td>dobDt3</td><td id="Row790_Col1"><dxe:ASPxDateEdit ID="dobDt3" runat="server" /></td></tr>
<tr><td colspan="2" id="Row80_Col1"><table><tr><td>TxtNomGurdianAdrs1</td><td><dxe:ASPxTextBox ID="TxtNomGurdianAdrs1" runat="server" /></td></tr><tr><td>TxtNomGurdianAdrs2</td><td><dxe:ASPxTextBox ID="TxtNomGurdianAdrs2" runat="server" /></td></tr><tr><td>TxtNomGurdianAdrs3</td><td><dxe:ASPxTextBox ID="TxtNomGurdianAdrs3" runat="server" /></td></tr><tr><td>ComboNomGurdianCity</td><td><dxe:ASPxComboBox ID="ComboNomGurdianCity" runat="server" /></td></tr><tr><td>TxtNomGurdianPin</td><td><dxe:ASPxTextBox ID="TxtNomGurdianPin" runat="server" /></td></tr><tr><td>ComboNomGurdianState</td><td><dxe:ASPxComboBox ID="ComboNomGurdianState" runat="server" /></td></tr><tr><td>ComboNomGurdianCountry</td><td><dxe:ASPxComboBox ID="ComboNomGurdianCountry" runat="server" /></td></tr></table></td></tr>
<tr><td colspan="2" id="Row801"><table><tr><td>TxtTelOfc3</td><td><dxe:ASPxTextBox ID="TxtTelOfc3" runat="server" /></td></tr><tr><td>TxtTelRes3</td><td><dxe:ASPxTextBox ID="TxtTelRes3" runat="server" /></td></tr><tr><td>TxtFaxNo3</td><td><dxe:ASPxTextBox ID="TxtFaxNo3" runat="server" /></td></tr><tr><td>TxtMobileNo3</td><td><dxe:ASPxTextBox ID="TxtMobileNo3" runat="server" /></td></tr><tr><td>TxtEmailID3</td><td><dxe:ASPxTextBox ID="TxtEmailID3" runat="server" /></td></tr></table></td></tr>
<tr><td>TxtPan5</td><td id="Row802_Col1"><dxe:ASPxTextBox ID="TxtPan5" runat="server" /></td></tr>
<tr><td>TxtUIN6</td><td id="Row803_Col1"><dxe:ASPxTextBox ID="TxtUIN6" runat="server" /></td></tr>
<tr><td>TxtDistrict6</td><td id="Row804_Col1"><dxe:ASPxTextBox ID="TxtDistrict6" runat="server" /></td></tr>
<tr><td>CbSkip6</td><td id="divSkipNomineeGurdianNameAddress"><dxe:ASPxCheckBox ID="CbSkip6" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<dxe:ASPxButton ID="BtnPrvsNomGurdianNameAdrs" runat="server" Text="Previous" ClientSideEvents-Click="function(s, e) { ShowSection(8); }" /> <dxe:ASPxButton ID="BtnSaveNomGurdianNameAdrs" runat="server" Text="Save" ClientSideEvents-Click="function(s, e) { SaveSection(9); }" /> <dxe:ASPxButton ID="BtnEditNomGurdianNameAdrs" runat="server" Text="Edit" ClientSideEvents-Click="function(s, e) { LoadSection(9); }" /> <span class="status" id="Status9"></span>
</div>
</div>
</form>
</body>
</html>
