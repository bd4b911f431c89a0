// Stand-in for the DevExpress ASP.NET controls (commercial, not served): the base of every control.
// Controls render plain HTML under their id and get a client object from dx.js; callback panels and
// grids call back through ASP.NET's own client callbacks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

[assembly: WebResource("dx.js", "text/javascript")]

namespace DevExpress.Web.ASPxClasses
{
    public class CallbackEventArgsBase : EventArgs
    {
        public CallbackEventArgsBase(string parameter) { Parameter = parameter; }
        public string Parameter { get; private set; }
    }

    public delegate void CallbackEventHandlerBase(object source, CallbackEventArgsBase e);

    /// <summary>Client handlers written in markup as ClientSideEvents-Name="function(s,e){...}".</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ClientSideEvents
    {
        public string EndCallback { get; set; }
        public string Click { get; set; }
        public string ValueChanged { get; set; }
    }

    public abstract class ASPxWebControl : WebControl
    {
        readonly Dictionary<string, object> jsProperties = new Dictionary<string, object>();
        readonly ClientSideEvents clientSideEvents = new ClientSideEvents();

        protected ASPxWebControl(HtmlTextWriterTag tag) : base(tag) { }

        public Dictionary<string, object> JSProperties { get { return jsProperties; } }

        [PersistenceMode(PersistenceMode.Attribute)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ClientSideEvents ClientSideEvents { get { return clientSideEvents; } }

        protected abstract string ClientKind { get; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.RegisterClientScriptResource(typeof(ASPxWebControl), "dx.js");
            if (this is ICallbackEventHandler)
                Page.ClientScript.GetCallbackEventReference(this, "arg", "dxCallbackDone", "ctx", "dxCallbackError", true);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("data-dx", ClientKind);
            writer.AddAttribute("data-dxname", ID);
            writer.AddAttribute("data-dxid", UniqueID);
            var events = new Dictionary<string, string>();
            foreach (var p in typeof(ClientSideEvents).GetProperties())
                if (p.GetValue(clientSideEvents) != null) events[p.Name] = (string)p.GetValue(clientSideEvents);
            writer.AddAttribute("data-dxevents", new JavaScriptSerializer().Serialize(events));
            writer.AddAttribute("data-dxprops", new JavaScriptSerializer().Serialize(jsProperties));
            base.AddAttributesToRender(writer);
        }

        /// <summary>The answer to a callback: the control's inner HTML and its JSProperties.</summary>
        protected string CallbackResult()
        {
            var sw = new StringWriter();
            RenderContents(new HtmlTextWriter(sw));
            return new JavaScriptSerializer().Serialize(new Dictionary<string, object> { { "html", sw.ToString() }, { "props", jsProperties } });
        }
    }

    /// <summary>A control whose posted form value is read back under its UniqueID.</summary>
    public abstract class ASPxPostedControl : ASPxWebControl, IPostBackDataHandler
    {
        protected ASPxPostedControl(HtmlTextWriterTag tag) : base(tag) { }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.RegisterRequiresPostBack(this);
        }

        protected abstract void LoadPosted(string value);

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            LoadPosted(postCollection[postDataKey]);
            // Returning false keeps ASP.NET from calling RaisePostDataChangedEvent, so posted
            // values are only stored and no server-side change event is raised.
            return false;
        }

        public void RaisePostDataChangedEvent() { }
    }
}
