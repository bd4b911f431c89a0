// Stand-in for the DevExpress grid (commercial, not served): a plain HTML table of the bound rows,
// with a selection check box column, a filter row, detail rows and CustomCallback through ASP.NET's
// own client callbacks. The selected keys and the filter row ride in hidden fields.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.Data;

namespace DevExpress.Web.Data
{
    /// <summary>
    /// Binds a DataTable, or the table under a DataView (its own RowFilter and Sort are not used),
    /// into rows filtered with DataView filter syntax, and renders every row in one HTML table with
    /// each detail row open. The DevExpress grid instead accepts any list source, pages its rows,
    /// filters with its own criteria language and keeps detail rows collapsed behind expand
    /// buttons. Selection and the filter row come back through hidden fields read in LoadPosted,
    /// and a filter callback rebinds the rows.
    /// </summary>
    public class WebDataSelection
    {
        readonly ASPxGridView.ASPxGridView grid;
        internal readonly HashSet<string> Keys = new HashSet<string>();
        internal WebDataSelection(ASPxGridView.ASPxGridView grid) { this.grid = grid; }

        public bool IsRowSelected(int visibleIndex)
        {
            return Keys.Contains(Convert.ToString(grid.GetRowValues(visibleIndex, grid.KeyFieldName)));
        }
    }
}

namespace DevExpress.Web.ASPxGridView
{
    /// <summary>
    /// Only data rows exist here, so HtmlRowCreated fires for nothing else, unlike DevExpress,
    /// whose grid also reports header, filter, detail and other row types.
    /// </summary>
    public enum GridViewRowType { Data }

    public abstract class GridViewColumn
    {
        protected GridViewColumn() { Visible = true; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        internal virtual string Field { get { return null; } }
    }

    public class GridViewCommandColumn : GridViewColumn
    {
        public bool ShowSelectCheckbox { get; set; }
    }

    public class GridViewDataTextColumn : GridViewColumn
    {
        public string FieldName { get; set; }
        internal override string Field { get { return FieldName; } }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDataItemTemplateContainer))]
        public ITemplate DataItemTemplate { get; set; }
    }

    public class GridViewColumnCollection : List<GridViewColumn>
    {
        public GridViewColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.Field == fieldName); } }
    }

    public class GridViewDataItemTemplateContainer : Control, IDataItemContainer, INamingContainer
    {
        internal GridViewDataItemTemplateContainer(DataRowView row, int index) { DataItem = row; DataItemIndex = index; }
        public object DataItem { get; private set; }
        public int DataItemIndex { get; private set; }
        public int DisplayIndex { get { return DataItemIndex; } }
    }

    public class GridViewDetailRowTemplateContainer : GridViewDataItemTemplateContainer
    {
        internal GridViewDetailRowTemplateContainer(DataRowView row, int index) : base(row, index) { }
    }

    public class GridViewTemplates
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDetailRowTemplateContainer))]
        public ITemplate DetailRow { get; set; }
    }

    public class ASPxGridViewSettings
    {
        public bool ShowFilterRow { get; set; }
    }

    public class ASPxGridViewDetailSettings
    {
        public bool ShowDetailRow { get; set; }
    }

    public class ASPxGridViewCustomCallbackEventArgs : EventArgs
    {
        public ASPxGridViewCustomCallbackEventArgs(string parameters) { Parameters = parameters; }
        public string Parameters { get; private set; }
    }

    public class ASPxGridViewTableRowEventArgs : EventArgs
    {
        readonly DataRowView data;
        internal ASPxGridViewTableRowEventArgs(TableRow row, GridViewRowType rowType, DataRowView data)
        {
            Row = row; RowType = rowType; this.data = data;
        }
        public TableRow Row { get; private set; }
        public GridViewRowType RowType { get; private set; }
        public object GetValue(string fieldName) { return data.Row.Table.Columns.Contains(fieldName) ? data[fieldName] : null; }
    }

    public class ASPxGridViewAutoFilterEventArgs : EventArgs { }

    public delegate void ASPxGridViewCustomCallbackEventHandler(object sender, ASPxGridViewCustomCallbackEventArgs e);
    public delegate void ASPxGridViewTableRowEventHandler(object sender, ASPxGridViewTableRowEventArgs e);
    public delegate void ASPxGridViewAutoFilterEventHandler(object sender, ASPxGridViewAutoFilterEventArgs e);

    [ParseChildren(true)]
    public class ASPxGridView : ASPxPostedControl, ICallbackEventHandler
    {
        const string FilterCallback = "\u0001filter";
        readonly GridViewColumnCollection columns = new GridViewColumnCollection();
        readonly Dictionary<string, string> filterValues = new Dictionary<string, string>();
        readonly ASPxGridViewSettings settings = new ASPxGridViewSettings();
        readonly ASPxGridViewDetailSettings settingsDetail = new ASPxGridViewDetailSettings();
        readonly GridViewTemplates templates = new GridViewTemplates();
        readonly WebDataSelection selection;
        List<DataRowView> rows = new List<DataRowView>();
        string filterExpression = "";

        public ASPxGridView() : base(HtmlTextWriterTag.Div) { selection = new WebDataSelection(this); }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewColumnCollection Columns { get { return columns; } }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewTemplates Templates { get { return templates; } }
        public ASPxGridViewSettings Settings { get { return settings; } }
        public ASPxGridViewDetailSettings SettingsDetail { get { return settingsDetail; } }
        public WebDataSelection Selection { get { return selection; } }
        public string KeyFieldName { get; set; }
        public string Caption { get; set; }
        public object DataSource { get; set; }
        public int VisibleRowCount { get { return rows.Count; } }

        /// <summary>The filter row's values as a DataView filter; set it empty to clear them.</summary>
        public string FilterExpression
        {
            get { return filterExpression; }
            set { filterExpression = value ?? ""; if (filterExpression == "") filterValues.Clear(); }
        }

        public event ASPxGridViewCustomCallbackEventHandler CustomCallback;
        public event ASPxGridViewTableRowEventHandler HtmlRowCreated;
        public event ASPxGridViewAutoFilterEventHandler ProcessColumnAutoFilter;

        protected override string ClientKind { get { return "grid"; } }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            DataTable table = DataSource as DataTable ?? (DataSource is DataView ? ((DataView)DataSource).Table : null);
            rows = table == null ? new List<DataRowView>() : new DataView(table, filterExpression, "", DataViewRowState.CurrentRows).Cast<DataRowView>().ToList();
            if (columns.Count == 0 && table != null)
                foreach (DataColumn c in table.Columns) columns.Add(new GridViewDataTextColumn { FieldName = c.ColumnName, Caption = c.ColumnName });
        }

        /// <summary>The row's value of the (one) field named.</summary>
        public object GetRowValues(int visibleIndex, params string[] fieldNames)
        {
            // Only the first field name is read, so several names still give a single value, where
            // DevExpress returns an object array holding the value of each named field.
            return rows[visibleIndex][fieldNames[0]];
        }

        /// <summary>In a detail row, the master row's value of the field.</summary>
        public object GetMasterRowFieldValues(string fieldName)
        {
            Control c = Parent;
            while (!(c is GridViewDetailRowTemplateContainer)) c = c.Parent;
            return ((DataRowView)((GridViewDetailRowTemplateContainer)c).DataItem)[fieldName];
        }

        protected override void LoadPosted(string value)
        {
            var form = Page.Request.Form;
            if (form[UniqueID + "$sel"] == null) return;
            selection.Keys.Clear();
            foreach (string key in form[UniqueID + "$sel"].Split(',')) if (key != "") selection.Keys.Add(key);
            settings.ShowFilterRow = form[UniqueID + "$filterrow"] == "1";
            var parts = new List<string>();
            foreach (GridViewColumn column in columns)
            {
                string v = form[UniqueID + "$f$" + column.Field];
                if (column.Field == null || string.IsNullOrEmpty(v)) continue;
                filterValues[column.Field] = v;
                parts.Add("Convert([" + column.Field + "], 'System.String') LIKE '%" + v.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]") + "%'");
            }
            filterExpression = string.Join(" AND ", parts);
        }

        public void RaiseCallbackEvent(string eventArgument)
        {
            if (eventArgument == FilterCallback)
            {
                // The handler is raised once for each column that holds a filter value, but its
                // arguments are empty, so unlike DevExpress it cannot read or change the column,
                // value or criteria.
                foreach (GridViewColumn column in columns)
                    if (column.Field != null && filterValues.ContainsKey(column.Field) && ProcessColumnAutoFilter != null)
                        ProcessColumnAutoFilter(this, new ASPxGridViewAutoFilterEventArgs());
                DataBind();
            }
            else if (CustomCallback != null) CustomCallback(this, new ASPxGridViewCustomCallbackEventArgs(eventArgument));
        }

        public string GetCallbackResult() { return CallbackResult(); }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            var visible = columns.Where(c => c.Visible).ToList();
            var table = new Table { CssClass = "dxgv" };
            Controls.Clear();
            Controls.Add(table);
            if (!string.IsNullOrEmpty(Caption)) table.Caption = Caption;
            var header = new TableHeaderRow();
            foreach (var c in visible) header.Cells.Add(new TableHeaderCell { Text = c.Caption ?? c.Field ?? "" });
            table.Rows.Add(header);
            if (settings.ShowFilterRow)
            {
                var filter = new TableRow();
                foreach (var c in visible)
                {
                    var cell = new TableCell();
                    string v;
                    filterValues.TryGetValue(c.Field ?? "", out v);
                    if (c.Field != null) cell.Text = "<input type=\"text\" data-dxfilter=\"1\" name=\"" + UniqueID + "$f$" + c.Field + "\" value=\"" + System.Web.HttpUtility.HtmlAttributeEncode(v ?? "") + "\" />";
                    filter.Cells.Add(cell);
                }
                table.Rows.Add(filter);
            }
            for (int i = 0; i < rows.Count; i++)
            {
                var tr = new TableRow();
                table.Rows.Add(tr);
                foreach (var c in visible)
                {
                    var cell = new TableCell();
                    tr.Cells.Add(cell);
                    var text = c as GridViewDataTextColumn;
                    if (c is GridViewCommandColumn)
                    {
                        string key = KeyFieldName == null ? "" : Convert.ToString(rows[i][KeyFieldName]);
                        cell.Controls.Add(new LiteralControl("<input type=\"checkbox\" data-dxkey=\"" + System.Web.HttpUtility.HtmlAttributeEncode(key) + "\"" + (selection.Keys.Contains(key) ? " checked=\"checked\"" : "") + " />"));
                    }
                    else if (text.DataItemTemplate != null)
                    {
                        var container = new GridViewDataItemTemplateContainer(rows[i], i);
                        text.DataItemTemplate.InstantiateIn(container);
                        cell.Controls.Add(container);
                        container.DataBind();
                    }
                    else if (rows[i].Row.Table.Columns.Contains(text.FieldName)) cell.Text = System.Web.HttpUtility.HtmlEncode(Convert.ToString(rows[i][text.FieldName]));
                }
                if (HtmlRowCreated != null) HtmlRowCreated(this, new ASPxGridViewTableRowEventArgs(tr, GridViewRowType.Data, rows[i]));
                if (settingsDetail.ShowDetailRow && templates.DetailRow != null)
                {
                    var detail = new TableRow();
                    var cell = new TableCell { ColumnSpan = visible.Count };
                    var container = new GridViewDetailRowTemplateContainer(rows[i], i);
                    detail.Cells.Add(cell);
                    table.Rows.Add(detail);
                    templates.DetailRow.InstantiateIn(container);
                    cell.Controls.Add(container);
                    container.DataBind();
                }
            }
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "$sel\" value=\"" + System.Web.HttpUtility.HtmlAttributeEncode(string.Join(",", selection.Keys)) + "\" />");
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "$filterrow\" value=\"" + (settings.ShowFilterRow ? "1" : "") + "\" />");
            RenderChildren(writer);
        }
    }
}
