<%@ Page Language="C#" MasterPageFile="~/CDSL.master" AutoEventWireup="true" Inherits="DP_CDSL_User_ELRONO_VerifyDPAccount" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<script type="text/javascript">
var Profile = '<%= Session["EntryProfileType"] %>';
function Page_Load() { }
function ShowList() {
    GvVerified.PerformCallback('ShowData~' + (document.getElementById('RbSingle').checked ? 'SingleVerification' : 'DoubleVerification'));
}
function btnShow_Click() {
    PopUpVerifyEdit.SetContentUrl('about:blank');
    PopUpVerifyEdit.Hide();
    ShowList();
}
function OnEditClick(app, company, matchStatus, formNo) {
    if (document.getElementById('RbSingle').checked) GvVerified.PerformCallback('SingleVerifyDetail~' + app + '~' + company);
    else GvVerified.PerformCallback('DoubleVerifyDetail~' + app + '~' + company + '~' + matchStatus + '~' + formNo);
}
function OnVerifyClick(matchStatus, app, company) {
    if (confirm('Verify the entry of ' + app + '?'))
        GvVerified.PerformCallback((matchStatus == 'Single' ? 'SingleFormVerify~' : 'DoubleFormVerify~') + app + '~' + company);
}
function OnVerifyPDFClick(app, company, profile) {
    document.getElementById('hdn_PDFDetail').value = app + '~' + company + '~' + (profile == 'M' || profile == 'C' ? profile : 'FP');
    document.getElementById('btnPDF').click();
}
function GvVerified_EndCallback(s) {
    if (s.cpSingleVerifyDetail == 'Y' || s.cpDoubleVerifyDetail == 'Y') {
        var mode = s.cpSingleVerifyDetail == 'Y' ? 'Single' : 'Double';
        PopUpVerifyEdit.SetContentUrl('ELRONO_VerifyEditDPAccount.aspx?flid=' + mode + '_' + s.cpApplCmpID + '_' + Profile + '&frm=' + (mode == 'Double' ? s.cpFormNo : ''));
        PopUpVerifyEdit.Show();
        s.cpSingleVerifyDetail = s.cpDoubleVerifyDetail = null;
    }
    if (s.cpAfterVerify == 'T') { s.cpAfterVerify = null; alert('The entry is verified and saved.'); ShowList(); }
}
</script>
<h3>Verify DP Account</h3>
From <dxe:ASPxDateEdit ID="DtFrom" runat="server" /> to <dxe:ASPxDateEdit ID="DtTo" runat="server" />
<input type="radio" name="VerifyMode" id="RbSingle" checked="checked" /><label for="RbSingle">Single verification</label>
<input type="radio" name="VerifyMode" id="RbDouble" /><label for="RbDouble">Double verification (maker and checker)</label>
<input type="button" value="Show" onclick="ShowList()" />
<asp:HiddenField ID="hdn_PDFDetail" runat="server" ClientIDMode="Static" />
<asp:Button ID="btnPDF" runat="server" ClientIDMode="Static" OnClick="btnPDF_Click" style="display:none" />
<dxwgv:ASPxGridView ID="GvVerified" runat="server" OnCustomCallback="GvVerified_CustomCallback" ClientSideEvents-EndCallback="GvVerified_EndCallback">
<Columns>
<dxwgv:GridViewDataTextColumn FieldName="KRAAplicatnNo" Caption="Application No" />
<dxwgv:GridViewDataTextColumn FieldName="KRAFormNO" Caption="Form No" />
<dxwgv:GridViewDataTextColumn FieldName="FHlderFName" Caption="First Name" />
<dxwgv:GridViewDataTextColumn FieldName="FHlderLName" Caption="Last Name" />
<dxwgv:GridViewDataTextColumn FieldName="EntryProfileStatus" Caption="Profile" />
<dxwgv:GridViewDataTextColumn FieldName="CreateDateTime" Caption="Entered On" />
<dxwgv:GridViewDataTextColumn Caption="PDF"><DataItemTemplate><%# GetVerifyPDF(Eval("EntryProfileStatus").ToString(), Eval("KRAAplicatnNo").ToString(), Eval("CompanyID").ToString()) %></DataItemTemplate></dxwgv:GridViewDataTextColumn>
<dxwgv:GridViewDataTextColumn Caption="PDF" Visible="false"><DataItemTemplate><%# GetVerifyPDF("M", Eval("KRAAplicatnNo").ToString(), Eval("CompanyID").ToString()) %> <%# GetVerifyPDF("C", Eval("KRAAplicatnNo").ToString(), Eval("CompanyID").ToString()) %></DataItemTemplate></dxwgv:GridViewDataTextColumn>
<dxwgv:GridViewDataTextColumn FieldName="MatchStatus" Caption="Match" Visible="false" />
<dxwgv:GridViewDataTextColumn Caption="Edit"><DataItemTemplate><%# GetEditToMatch(Eval("KRAAplicatnNo").ToString(), Eval("CompanyID").ToString(), Eval("MatchStatus").ToString(), Eval("KRAFormNO").ToString()) %></DataItemTemplate></dxwgv:GridViewDataTextColumn>
<dxwgv:GridViewDataTextColumn Caption="Verify"><DataItemTemplate><%# GetVerifyStatus(Eval("MatchStatus").ToString(), Eval("KRAAplicatnNo").ToString(), Eval("CompanyID").ToString()) %></DataItemTemplate></dxwgv:GridViewDataTextColumn>
</Columns>
</dxwgv:ASPxGridView>
<dxpc:ASPxPopupControl ID="PopUpVerifyEdit" runat="server" HeaderText="Entry detail" Width="1000px" Height="560px" />
</asp:Content>
