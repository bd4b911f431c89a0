// Stand-in for the DevExpress ASP.NET editors (commercial, not served): plain HTML inputs whose
// posted values are read back, with GetValue/SetValue on their client objects (dx.js).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    public abstract class ASPxEditBase : ASPxPostedControl
    {
        protected ASPxEditBase() : base(HtmlTextWriterTag.Input) { }
        public abstract object Value { get; set; }

        protected override void LoadPosted(string value)
        {
            if (value != null) Value = value;
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            base.AddAttributesToRender(writer);
        }

        protected void AddBaseAttributes(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
        }
    }

    public class ASPxTextBox : ASPxEditBase
    {
        public string Text { get; set; }
        public override object Value { get { return Text; } set { Text = value == null ? null : value.ToString(); } }
        protected override string ClientKind { get { return "edit"; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text ?? "");
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>
    /// A date box; its value rides in a hidden field, since Mono's client callbacks post only text,
    /// hidden, check box and radio inputs.
    /// </summary>
    public class ASPxDateEdit : ASPxEditBase
    {
        public DateTime Date { get; set; }
        public override object Value
        {
            get { return Date == DateTime.MinValue ? (object)null : Date; }
            set
            {
                // A value that is not a DateTime must be yyyy-MM-dd text, or ParseExact throws
                // FormatException; null or empty gives MinValue, which Value reports as null.
                if (value is DateTime) Date = (DateTime)value;
                else Date = value == null || value.ToString() == "" ? DateTime.MinValue : DateTime.ParseExact(value.ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
        }
        protected override string ClientKind { get { return "date"; } }
        string Text { get { return Date == DateTime.MinValue ? "" : Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); } }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "\" value=\"" + Text + "\" />");
            base.Render(writer);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // A browser date input is rendered in place of DevExpress's drop-down calendar.
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "date");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            AddBaseAttributes(writer);
        }
    }

    /// <summary>A check box posts "False" from a hidden field and "True" from the box when ticked.</summary>
    public class ASPxCheckBox : ASPxEditBase
    {
        public bool Checked { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Both the hidden "False" and a ticked box post under UniqueID, so the form value reads
        /// "False,True" and Contains finds True; an unticked box posts just "False".
        /// </summary>
        public override object Value { get { return Checked; } set { Checked = Convert.ToString(value).Contains("True"); } }
        protected override string ClientKind { get { return "check"; } }
        protected virtual string InputType { get { return "checkbox"; } }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "\" value=\"False\" />");
            base.Render(writer);
            if (!string.IsNullOrEmpty(Text)) writer.Write("<label for=\"" + ClientID + "\">" + System.Web.HttpUtility.HtmlEncode(Text) + "</label>");
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, InputType);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "True");
            if (Checked) writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>A radio button; the client clears the others of its GroupName when it is ticked.</summary>
    public class ASPxRadioButton : ASPxCheckBox
    {
        public string GroupName { get; set; }
        protected override string InputType { get { return "radio"; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (GroupName != null) writer.AddAttribute("data-dxgroup", GroupName);
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>A button that runs its client Click handler.</summary>
    public class ASPxButton : ASPxWebControl
    {
        public ASPxButton() : base(HtmlTextWriterTag.Input) { }
        public string Text { get; set; }
        protected override string ClientKind { get { return "button"; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // A plain button that never submits the form, unlike DevExpress's ASPxButton, which
            // posts back by default; pages act on it only through its client Click handler.
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text ?? "");
            base.AddAttributesToRender(writer);
        }
    }

    public class ListEditItem
    {
        public ListEditItem() { }
        public ListEditItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
    }

    public class ListEditItemCollection : List<ListEditItem>
    {
        public ListEditItem Add(string text, object value)
        {
            var item = new ListEditItem(text, value);
            Add(item);
            return item;
        }
    }

    /// <summary>A drop-down list; its items live in view state, its value is the posted item value.</summary>
    [ParseChildren(true)]
    public class ASPxComboBox : ASPxEditBase
    {
        readonly ListEditItemCollection items = new ListEditItemCollection();
        public ASPxComboBox() { SelectedIndex = -1; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items { get { return items; } }
        public int SelectedIndex { get; set; }
        public ListEditItem SelectedItem { get { return SelectedIndex >= 0 && SelectedIndex < items.Count ? items[SelectedIndex] : null; } }
        public override object Value
        {
            get { return SelectedItem == null ? null : SelectedItem.Value; }
            set { SelectedIndex = items.FindIndex(i => Convert.ToString(i.Value) == Convert.ToString(value)); }
        }
        protected override string ClientKind { get { return "combo"; } }
        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Select; } }

        /// <summary>
        /// Only the items are kept in view state, their values as text; the selection comes back
        /// from the posted value, matched as text against the item values.
        /// </summary>
        protected override object SaveViewState()
        {
            var pairs = new List<string>();
            foreach (var i in items) { pairs.Add(i.Text); pairs.Add(Convert.ToString(i.Value)); }
            return pairs.ToArray();
        }

        protected override void LoadViewState(object savedState)
        {
            var pairs = (string[])savedState;
            items.Clear();
            for (int i = 0; i + 1 < pairs.Length; i += 2) items.Add(pairs[i], pairs[i + 1]);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < items.Count; i++)
                writer.Write("<option value=\"" + System.Web.HttpUtility.HtmlAttributeEncode(Convert.ToString(items[i].Value)) + "\"" + (i == SelectedIndex ? " selected=\"selected\"" : "") + ">"
                    + System.Web.HttpUtility.HtmlEncode(items[i].Text ?? "") + "</option>");
        }
    }
}
