public partial class DP_CDSL_User_ELRONO_AuthorizeDPAccount
{
    protected DevExpress.Web.ASPxEditors.ASPxDateEdit dtDate;
    protected DevExpress.Web.ASPxEditors.ASPxDateEdit dtToDate;
    protected DevExpress.Web.ASPxEditors.ASPxComboBox CmbRecordChoser;
    protected DevExpress.Web.ASPxGridView.ASPxGridView GvAuthRecord;
}
