// Stand-in for the DevExpress popup window (commercial, not served): a hidden box that shows its
// content or, once SetContentUrl is called, a page in a frame; Show/Hide on its client object.
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxPopupControl
{
    [ParseChildren(false), PersistChildren(true)]
    public class ASPxPopupControl : ASPxWebControl
    {
        public ASPxPopupControl() : base(HtmlTextWriterTag.Div) { }
        public string HeaderText { get; set; }
        protected override string ClientKind { get { return "popup"; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddStyleAttribute("display", "none");
            writer.AddStyleAttribute("position", "fixed");
            writer.AddStyleAttribute("top", "5%");
            writer.AddStyleAttribute("left", "5%");
            writer.AddStyleAttribute("background", "#fff");
            writer.AddStyleAttribute("border", "1px solid #888");
            writer.AddStyleAttribute("z-index", "100");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<div class=\"dxpc-header\">" + System.Web.HttpUtility.HtmlEncode(HeaderText ?? "") + " <a href=\"javascript:void(0)\" data-dxclose=\"1\">[x]</a></div>");
            base.RenderContents(writer);
        }
    }

    public class PopupControlContentControl : Panel { }
}
