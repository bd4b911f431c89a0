<%@ Page Language="C#" AutoEventWireup="true" Inherits="ELRONO_CreateDPAccount" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Create DP Account</title>
<link rel="stylesheet" href="../../../App_Themes/CDSL/cdsl.css" />
<script type="text/javascript" src="../../../scripts/cdsl.js"></script>
<script type="text/javascript">
function PageLoad() { }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="Hdn_PageSize" runat="server" />
<asp:HiddenField ID="Hdn_PageNumber" runat="server" />
<asp:HiddenField ID="hdn_GridBindOrNotBind" runat="server" />
<table>
<tr><td>First name</td><td><input type="text" id="TxtFName" /></td><td>Middle name</td><td><input type="text" id="TxtMName" /></td><td>Last name</td><td><input type="text" id="TxtLName" /></td></tr>
<tr><td>Client type</td><td><select id="CmbClientType"><option value="0">All</option><option value="I">Individual</option><option value="C">Corporate</option></select></td>
<td>Application no.</td><td><asp:TextBox ID="TxtApliNo" runat="server" autocomplete="off" /><input type="hidden" id="TxtApliNo_hidden" /></td>
<td>Application date</td><td><dxe:ASPxDateEdit ID="ApliDt" runat="server" /></td></tr>
<tr><td>PAN</td><td><asp:TextBox ID="TxtPanCrdNo" runat="server" autocomplete="off" /></td>
<td>Date of birth</td><td><dxe:ASPxDateEdit ID="DOBDt" runat="server" /></td>
<td>E-mail</td><td><asp:TextBox ID="TxtEmlID" runat="server" autocomplete="off" /></td></tr>
<tr><td>Records from</td><td><dxe:ASPxDateEdit ID="RecordFrmDt" runat="server" /></td><td>to</td><td><dxe:ASPxDateEdit ID="RecordToDt" runat="server" /></td></tr>
</table>
<dxwgv:ASPxGridView ID="GridEntryRecord" runat="server" OnCustomCallback="GridEntryRecord_CustomCallback"></dxwgv:ASPxGridView>
<h4>NameAddress</h4>
<dxcp:ASPxCallbackPanel ID="CbpNameAddress" runat="server" OnCallback="CbpNameAddress_Callback">
<table>
<tr><td>TxtProductType</td><td><asp:TextBox ID="TxtProductType" runat="server" autocomplete="off" /></td></tr>
<tr><td>TxtTitl1</td><td><dxe:ASPxTextBox ID="TxtTitl1" runat="server" /></td></tr>
<tr><td>TxtSufx1</td><td><dxe:ASPxTextBox ID="TxtSufx1" runat="server" /></td></tr>
<asp:HiddenField ID="TxtProductType_hidden" runat="server" />
</table>
</dxcp:ASPxCallbackPanel>
<h4>ContactPan</h4>
<dxcp:ASPxCallbackPanel ID="CbpContactPan" runat="server" OnCallback="CbpContactPan_Callback">
<table>
<tr><td>ComboPanExempt1</td><td><dxe:ASPxComboBox ID="ComboPanExempt1" runat="server" /></td></tr>
<tr><td>ComboPanVerificatn1</td><td><dxe:ASPxComboBox ID="ComboPanVerificatn1" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Verified" Value="Y" /><dxe:ListEditItem Text="Not Verified" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtUIN1</td><td><dxe:ASPxTextBox ID="TxtUIN1" runat="server" /></td></tr>
<tr><td>TxtDistrict1</td><td><dxe:ASPxTextBox ID="TxtDistrict1" runat="server" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<h4>UserDefined</h4>
<dxcp:ASPxCallbackPanel ID="CbpUserDefined" runat="server" OnCallback="CbpUserDefined_Callback">
<table>
<tr><td>TxtUsrTxt1</td><td><dxe:ASPxTextBox ID="TxtUsrTxt1" runat="server" /></td></tr>
<tr><td>TxtUsrTxt2</td><td><dxe:ASPxTextBox ID="TxtUsrTxt2" runat="server" /></td></tr>
<tr><td>TxtUsrTxt3</td><td><dxe:ASPxTextBox ID="TxtUsrTxt3" runat="server" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<h4>SecondAccountHlder</h4>
<dxcp:ASPxCallbackPanel ID="CbpSecondAccountHlder" runat="server" OnCallback="CbpSecondAccountHlder_Callback">
<table>
<tr><td>TxtTitl2</td><td><dxe:ASPxTextBox ID="TxtTitl2" runat="server" /></td></tr>
<tr><td>TxtFName1</td><td><dxe:ASPxTextBox ID="TxtFName1" runat="server" /></td></tr>
<tr><td>TxtMName1</td><td><dxe:ASPxTextBox ID="TxtMName1" runat="server" /></td></tr>
<tr><td>TxtLName1</td><td><dxe:ASPxTextBox ID="TxtLName1" runat="server" /></td></tr>
<tr><td>TxtSufx2</td><td><dxe:ASPxTextBox ID="TxtSufx2" runat="server" /></td></tr>
<tr><td>TxtFthrName1</td><td><dxe:ASPxTextBox ID="TxtFthrName1" runat="server" /></td></tr>
<tr><td>rdPanxmptY1</td><td><dxe:ASPxRadioButton ID="rdPanxmptY1" runat="server" Text="Yes" /></td></tr>
<tr><td>rdPanxmptN1</td><td><dxe:ASPxRadioButton ID="rdPanxmptN1" runat="server" Text="No" /></td></tr>
<tr><td>ComboPanExempt2</td><td><dxe:ASPxComboBox ID="ComboPanExempt2" runat="server" /></td></tr>
<tr><td>TxtPan1</td><td><dxe:ASPxTextBox ID="TxtPan1" runat="server" /></td></tr>
<tr><td>ComboPanVerificatn2</td><td><dxe:ASPxComboBox ID="ComboPanVerificatn2" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Verified" Value="Y" /><dxe:ListEditItem Text="Not Verified" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtUIN2</td><td><dxe:ASPxTextBox ID="TxtUIN2" runat="server" /></td></tr>
<tr><td>TxtDistrict2</td><td><dxe:ASPxTextBox ID="TxtDistrict2" runat="server" /></td></tr>
<tr><td>CbSkip1</td><td><dxe:ASPxCheckBox ID="CbSkip1" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<h4>ThirdAccountHlder</h4>
<dxcp:ASPxCallbackPanel ID="CbpThirdAccountHlder" runat="server" OnCallback="CbpThirdAccountHlder_Callback">
<table>
<tr><td>TxtTitl3</td><td><dxe:ASPxTextBox ID="TxtTitl3" runat="server" /></td></tr>
<tr><td>TxtFName2</td><td><dxe:ASPxTextBox ID="TxtFName2" runat="server" /></td></tr>
<tr><td>TxtMName2</td><td><dxe:ASPxTextBox ID="TxtMName2" runat="server" /></td></tr>
<tr><td>TxtLName2</td><td><dxe:ASPxTextBox ID="TxtLName2" runat="server" /></td></tr>
<tr><td>TxtSufx3</td><td><dxe:ASPxTextBox ID="TxtSufx3" runat="server" /></td></tr>
<tr><td>TxtFthrName2</td><td><dxe:ASPxTextBox ID="TxtFthrName2" runat="server" /></td></tr>
<tr><td>rdPanxmptY2</td><td><dxe:ASPxRadioButton ID="rdPanxmptY2" runat="server" Text="Yes" /></td></tr>
<tr><td>rdPanxmptN2</td><td><dxe:ASPxRadioButton ID="rdPanxmptN2" runat="server" Text="No" /></td></tr>
<tr><td>ComboPanExempt3</td><td><dxe:ASPxComboBox ID="ComboPanExempt3" runat="server" /></td></tr>
<tr><td>TxtPan2</td><td><dxe:ASPxTextBox ID="TxtPan2" runat="server" /></td></tr>
<tr><td>ComboPanVerificatn3</td><td><dxe:ASPxComboBox ID="ComboPanVerificatn3" runat="server" SelectedIndex="0"><Items><dxe:ListEditItem Text="Verified" Value="Y" /><dxe:ListEditItem Text="Not Verified" Value="N" /></Items></dxe:ASPxComboBox></td></tr>
<tr><td>TxtUIN3</td><td><dxe:ASPxTextBox ID="TxtUIN3" runat="server" /></td></tr>
<tr><td>TxtDistrict3</td><td><dxe:ASPxTextBox ID="TxtDistrict3" runat="server" /></td></tr>
<tr><td>CbSkip2</td><td><dxe:ASPxCheckBox ID="CbSkip2" runat="server" Text="Skip this section" /></td></tr>
</table>
</dxcp:ASPxCallbackPanel>
<h4>ProductDtls</h4>
<dxcp:ASPxCallbackPanel ID="CbpProductDtls" runat="server" OnCallback="CbpProductDtls_Callback">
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
<h4>POADtls</h4>
<dxcp:ASPxCallbackPanel ID="CbpPOADtls" runat="server" OnCallback="CbpPOADtls_Callback">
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
<h4>NomineeNameAdrs</h4>
<dxcp:ASPxCallbackPanel ID="CbpNomineeNameAdrs" runat="server" OnCallback="CbpNomineeNameAdrs_Callback">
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
<h4>GurdianNameAdrs</h4>
<dxcp:ASPxCallbackPanel ID="CbpGurdianNameAdrs" runat="server" OnCallback="CbpGurdianNameAdrs_Callback">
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
<h4>NomGurdianNameAdrs</h4>
<dxcp:ASPxCallbackPanel ID="CbpNomGurdianNameAdrs" runat="server" OnCallback="CbpNomGurdianNameAdrs_Callback">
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
</form>
</body>
</html>
