public partial class DP_CDSL_User_ELRONO_ExportDPAccount
{
    protected DevExpress.Web.ASPxEditors.ASPxDateEdit dtDate;
    protected DevExpress.Web.ASPxEditors.ASPxDateEdit dtToDate;
    protected DevExpress.Web.ASPxEditors.ASPxComboBox CmbRecordChoser;
    protected DevExpress.Web.ASPxGridView.ASPxGridView GvAuthRecord;
    protected DevExpress.Web.ASPxGridView.ASPxGridView batchcancelgrid;
    protected DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel CbpSuggestdocument;
    protected System.Web.UI.WebControls.HiddenField hdngridbindornot;
}
