public partial class DP_CDSL_User_ELRONO_VerifyDPAccount
{
    protected DevExpress.Web.ASPxEditors.ASPxDateEdit DtFrom;
    protected DevExpress.Web.ASPxEditors.ASPxDateEdit DtTo;
    protected DevExpress.Web.ASPxGridView.ASPxGridView GvVerified;
    protected System.Web.UI.WebControls.HiddenField hdn_PDFDetail;
}
