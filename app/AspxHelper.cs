using System;
using System.Data;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;

/// <summary>
/// Binds the pages' grids and combos. A grid bound with no rows is cleared; a combo's selection is
/// an item index (0 for the first) or an item's text ("West Bengal").
/// </summary>
public class AspxHelper
{
    public void BindGrid(ASPxGridView Grid)
    {
        Grid.DataSource = null;
        Grid.DataBind();
    }

    public void BindGrid(ASPxGridView Grid, DataSet Ds)
    {
        Grid.DataSource = Ds != null && Ds.Tables.Count > 0 ? Ds.Tables[0] : null;
        Grid.DataBind();
    }

    public void BindGrid(DataTable Dt, ASPxGridView Grid)
    {
        Grid.DataSource = Dt;
        Grid.DataBind();
    }

    public void Bind_Combo(ASPxComboBox Combo, DataTable Dt, string TextField, string ValueField, object Selected)
    {
        Combo.Items.Clear();
        foreach (DataRow Row in Dt.Rows)
            Combo.Items.Add(Row[TextField].ToString(), Row[ValueField].ToString());
        Combo.SelectedIndex = Selected is int ? (int)Selected : Combo.Items.FindIndex(Item => Item.Text == Selected.ToString());
    }
}
