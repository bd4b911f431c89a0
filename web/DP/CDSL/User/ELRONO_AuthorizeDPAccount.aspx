<%@ Page Language="C#" AutoEventWireup="true" Inherits="DP_CDSL_User_ELRONO_AuthorizeDPAccount" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Authorize DP Account</title>
<link rel="stylesheet" href="../../../App_Themes/CDSL/cdsl.css" />
<script type="text/javascript" src="../../../scripts/cdsl.js"></script>
<script type="text/javascript">
function PageLoad() { }
function GvAuthRecord_EndCallback(s) {
    if (s.cpEmpty == 'nullvalue') alert('There are no accounts in this date range.');
    if (s.cpEmptyoth == 'nullvalue') alert('There are no accounts of this choice in this date range.');
    if (s.cpmsgshow) alert(s.cpmsgshow);
}
function Authorize() {
    if (confirm('Authorize the selected accounts?')) GvAuthRecord.PerformCallback('Update');
}
</script>
</head>
<body>
<form id="form1" runat="server">
<h3>Authorize DP Account</h3>
From <dxe:ASPxDateEdit ID="dtDate" runat="server" /> to <dxe:ASPxDateEdit ID="dtToDate" runat="server" />
<dxe:ASPxComboBox ID="CmbRecordChoser" runat="server" SelectedIndex="0" ClientSideEvents-ValueChanged="function(s) { GvAuthRecord.PerformCallback(s.GetValue()); }">
<Items><dxe:ListEditItem Text="Un-authorized" Value="U" /><dxe:ListEditItem Text="Authorized" Value="A" /><dxe:ListEditItem Text="All" Value="L" /></Items>
</dxe:ASPxComboBox>
<input type="button" value="Show" onclick="GvAuthRecord.PerformCallback('Show')" />
<input type="button" value="Show filter" onclick="GvAuthRecord.PerformCallback('s')" />
<input type="button" value="Clear filter" onclick="GvAuthRecord.PerformCallback('All')" />
<input type="button" value="Authorize" onclick="Authorize()" />
<dxwgv:ASPxGridView ID="GvAuthRecord" runat="server" KeyFieldName="CdslOfflineAccount_ID" OnCustomCallback="GvAuthRecord_CustomCallback"
    OnHtmlRowCreated="GvAuthRecord_HtmlRowCreated" ClientSideEvents-EndCallback="GvAuthRecord_EndCallback">
<Columns>
<dxwgv:GridViewCommandColumn ShowSelectCheckbox="true" />
<dxwgv:GridViewDataTextColumn FieldName="ApplicationNo" Caption="Application No" />
<dxwgv:GridViewDataTextColumn FieldName="HolderName" Caption="Holder" />
<dxwgv:GridViewDataTextColumn FieldName="PanNo" Caption="PAN" />
<dxwgv:GridViewDataTextColumn FieldName="CreatedBy" Caption="Created By" />
<dxwgv:GridViewDataTextColumn FieldName="CreatedOn" Caption="Created On" />
<dxwgv:GridViewDataTextColumn FieldName="Status" Caption="Status" />
</Columns>
</dxwgv:ASPxGridView>
</form>
</body>
</html>
