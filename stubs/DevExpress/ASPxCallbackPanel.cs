// Stand-in for the DevExpress callback panel (commercial, not served): a div whose content is
// re-rendered on PerformCallback(param) through ASP.NET's own client callbacks.
using System;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxCallbackPanel
{
    [ParseChildren(false), PersistChildren(true)]
    public class ASPxCallbackPanel : ASPxWebControl, ICallbackEventHandler
    {
        public ASPxCallbackPanel() : base(HtmlTextWriterTag.Div) { }
        public event CallbackEventHandlerBase Callback;
        protected override string ClientKind { get { return "panel"; } }

        public void RaiseCallbackEvent(string eventArgument)
        {
            if (Callback != null) Callback(this, new CallbackEventArgsBase(eventArgument));
        }

        public string GetCallbackResult() { return CallbackResult(); }
    }
}
