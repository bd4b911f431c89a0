/*
 * An ASP.NET page that lists CDSL offline account records between two dates in a DevExpress grid
 * and lets the current user authorize the selected rows. Page_Load and every grid callback reset
 * the client-side JSProperties flags and call DataFetchandGridBind. That method sends the dates,
 * ids, mode, record filter, user, company hierarchy and segment to the CDSL_AuthorizeDPAccount
 * procedure, then either binds the result or sets a flag for the client script. The "Update"
 * callback collects the ids of the selected rows and calls the same method in mode "U". As each
 * row renders, its checkbox cell and status colour are set from the row values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using DataAccessLayer;
using DevExpress.Web.ASPxGridView;


public partial class DP_CDSL_User_ELRONO_AuthorizeDPAccount : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    AspxHelper oAspxHelper = new AspxHelper();
    GenericStoreProcedure oGenericStoreProcedure;
    GenericMethod OGenericMethod = new GenericMethod();
    /// <summary>
    /// Starts as null on each request; the Update callback appends ids to it, each followed by a
    /// comma.
    /// </summary>
    string SelectedIds = null;
    protected void Page_Load(object sender, EventArgs e)
    {
        //for set height auto as per screen..  
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "heightL", "<script>height();</script>");
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "pageload", "<script>PageLoad();</script>");

        if (!IsPostBack)
        {
            // Only on the first request do both date pickers default to the server date held in
            // session; on postbacks they keep the user's values.
            dtDate.Date = Convert.ToDateTime(Session["serverdate"].ToString());
            dtToDate.Date = Convert.ToDateTime(Session["serverdate"].ToString());
        }
        // The flags are cleared on every request so a flag from an earlier response does not make
        // the client show a message again.
        GvAuthRecord.JSProperties["cpEmpty"] = "";
        GvAuthRecord.JSProperties["cpEmptyoth"] = "";
        GvAuthRecord.JSProperties["cpopenpopup"] = "";
        GvAuthRecord.JSProperties["cpmsgshow"] = null;
        // The grid is refetched and bound on every request, postbacks included, so it already has
        // rows when a callback handler later reads selection and VisibleRowCount.
        DataFetchandGridBind("NA","S");
        

    }

    private void DataFetchandGridBind(string id,string mode)
    {
        OGenericMethod = new GenericMethod();
        DataTable CompanyDetail = OGenericMethod.GetCompanyDetail(Session["LastCompany"].ToString(), Session["UserSegID"].ToString());
        // The segment id is read from column 6 of the first company row, so the lookup must return
        // at least one row.
        string segmentid = CompanyDetail.Rows[0][6].ToString();

        oAspxHelper = new AspxHelper();

        #region Process

        // Each parameter is a pipe-delimited string of name, database type, size, value and
        // direction; for example "mode|<type>|10|S|<in>". The ids parameter uses size -1.
        String[] Parameter = {
                                        "fromdate|" + (int)GenericStoreProcedure.ParamDBType.Date + "|" + "20" + "|" + dtDate.Value + "|" + (int)GenericStoreProcedure.ParamType.In,
                                        "todate|"   + (int)GenericStoreProcedure.ParamDBType.Date + "|" + "20" +  "|" + dtToDate.Value + "|" + (int)GenericStoreProcedure.ParamType.In,
                                        "ids|" + (int)GenericStoreProcedure.ParamDBType.String +  "|" + "-1" + "|" + id + "|" + (int)GenericStoreProcedure.ParamType.In,
                                        "mode|" + (int)GenericStoreProcedure.ParamDBType.String +  "|" + "10" + "|" + mode + "|" + (int)GenericStoreProcedure.ParamType.In,
                                        "authorizefor|" + (int)GenericStoreProcedure.ParamDBType.String + "|" + "1" + "|" + CmbRecordChoser.SelectedItem.Value + "|" + (int)GenericStoreProcedure.ParamType.In,
                                        "Userid|" + (int)GenericStoreProcedure.ParamDBType.String + "|" + "10" + "|" + HttpContext.Current.Session["userid"].ToString() + "|" + (int)GenericStoreProcedure.ParamType.In,
                                        "Company|" + (int)GenericStoreProcedure.ParamDBType.String + "|" + "500" + "|" + HttpContext.Current.Session["userCompanyHierarchy"].ToString() + "|" + (int)GenericStoreProcedure.ParamType.In,
                                         "Segmentid|" + (int)GenericStoreProcedure.ParamDBType.String + "|" + "10" + "|" + segmentid + "|" + (int)GenericStoreProcedure.ParamType.In

                                    };
        #endregion
        // Procedure Defined in GenericeStoreProcedure function  
        oGenericStoreProcedure = new GenericStoreProcedure();
        DataSet ds = oGenericStoreProcedure.Procedure_DataSet(Parameter, "CDSL_AuthorizeDPAccount");


        if (ds != null)//Ths if Block is added for Error ( Null Reference Exception ).
        {
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {

                    // A result with a single column is taken as a message rather than data; its
                    // first cell goes to the client through cpmsgshow, and the grid is not
                    // rebound.
                    if (ds.Tables[0].Columns.Count > 1)
                    {
                        oAspxHelper.BindGrid(GvAuthRecord, ds);
                    }
                    else
                    {
                        GvAuthRecord.JSProperties["cpmsgshow"] = ds.Tables[0].Rows[0][0].ToString();
                    }
                }
                else
                {
                    // With no rows, the grid is bound empty and the flag depends on the chooser:
                    // "L" sets cpEmpty and any other value sets cpEmptyoth. The no-table and
                    // null-dataset branches below do the same.
                    oAspxHelper.BindGrid(GvAuthRecord);
                    if (CmbRecordChoser.SelectedItem.Value.ToString() == "L")
                    {
                        GvAuthRecord.JSProperties["cpEmpty"] = "nullvalue";
                    }
                    else
                    {
                        GvAuthRecord.JSProperties["cpEmptyoth"] = "nullvalue";
                    }
                }
            }
            else
            {
                oAspxHelper.BindGrid(GvAuthRecord);
                if (CmbRecordChoser.SelectedItem.Value.ToString() == "L")
                {
                    GvAuthRecord.JSProperties["cpEmpty"] = "nullvalue";
                }
                else
                {
                    GvAuthRecord.JSProperties["cpEmptyoth"] = "nullvalue";
                }
            }
        }
        else
        {
            oAspxHelper.BindGrid(GvAuthRecord);
            if (Convert.ToString(CmbRecordChoser.SelectedItem.Value) == "L")
            {
                GvAuthRecord.JSProperties["cpEmpty"] = "nullvalue";
            }
            else
            {
                GvAuthRecord.JSProperties["cpEmptyoth"] = "nullvalue";
            }
        }
    }
    #region Callback code
    protected void GvAuthRecord_CustomCallback(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewCustomCallbackEventArgs e)
    {
        GvAuthRecord.JSProperties["cpEmpty"] = "";
        GvAuthRecord.JSProperties["cpEmptyoth"] = "";
        GvAuthRecord.JSProperties["cpopenpopup"] = "";
        GvAuthRecord.JSProperties["cpmsgshow"] = null;
        oAspxHelper = new AspxHelper();
        string strSplitCommand = e.Parameters;
        // The text before the first '~' selects the action; for example "Update~1" gives "Update".
        string WhichCall = strSplitCommand.Split('~')[0];

        if (WhichCall == "s")
        {
            // "s" turns on the filter row. "All" also clears any filter and hides the row, then
            // refetches.
            GvAuthRecord.Settings.ShowFilterRow = true;
            DataFetchandGridBind("NA","S");
        }
        if (WhichCall == "All")
        {
            GvAuthRecord.FilterExpression = string.Empty;
            GvAuthRecord.Settings.ShowFilterRow = false;
            DataFetchandGridBind("NA","S");
        }
        // These commands only refetch with the current dates and chooser value.
        if (WhichCall == "Show" || WhichCall == "U" || WhichCall == "A" || WhichCall == "L")
        {
            DataFetchandGridBind("NA","S");
        }
        if (WhichCall == "Update")
        {
            #region Track Changes
            int VisibleRowCount = GvAuthRecord.VisibleRowCount;
            // Only visible row indexes are checked for selection.
            for (int i = 0; i < VisibleRowCount; i++)
            {
                if (GvAuthRecord.Selection.IsRowSelected(i))
                {
                    SelectedIds += GvAuthRecord.GetRowValues(i, new string[] { "CdslOfflineAccount_ID" }) + ",";
                }
            }
            // The trailing comma is cut, so "12,15," becomes "12,15"; if nothing was selected, "0"
            // is sent instead.
            if (SelectedIds != null)
                SelectedIds = SelectedIds.Substring(0, SelectedIds.LastIndexOf(','));
            else
                SelectedIds = "0";

            // Mode "U" sends the collected ids to the procedure. Its reply is either a one-column
            // message or a fresh data table.
            DataFetchandGridBind(SelectedIds, "U");

            #endregion
        }
    }
    #endregion

    protected void GvAuthRecord_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        // Header, footer and other non-data rows are left unstyled.
        if (e.RowType != GridViewRowType.Data) return;
        SetStyleForGridViewRow(e);

    }
    private void SetStyleForGridViewRow(ASPxGridViewTableRowEventArgs e)
    {
        string authidvalue1 = Convert.ToString(e.GetValue("CdslOfflineAccount_AuthorizeUser1"));
        string authidvalue2 = Convert.ToString(e.GetValue("CdslOfflineAccount_AuthorizeUser2"));
        string authidvalue3 = Convert.ToString(e.GetValue("CdslOfflineAccount_AuthorizeUser3"));
        string pending = Convert.ToString(e.GetValue("Pending"));
        string status = Convert.ToString(e.GetValue("Status"));

        //***** For disabled the Checkbox if already authorize*******
        if (HttpContext.Current.Session["userid"].ToString() == authidvalue1 || HttpContext.Current.Session["userid"].ToString() == authidvalue2 || HttpContext.Current.Session["userid"].ToString() == authidvalue3 || pending == "0")
        {
            // This assumes cell 0 holds the selection checkbox as its first control.
            e.Row.Cells[0].Controls[0].Visible = false;
            e.Row.Cells[0].ToolTip = "You Can Authorize Only Once.";
            e.Row.Cells[0].Attributes.Add("Style", "background: url(../../../../CentralData/images/Warning_16.png) no-repeat center center");
        }
        //***** Set Color as per status*******
        if (status == "Pending")
        {
            // Cell 6 is taken to be the status column.
            e.Row.Cells[6].Style.Add("color", "Red");
        }
        else
        {
            e.Row.Cells[6].Style.Add("color", "Green");
            // For completed rows, this style and tooltip replace the warning ones set above.
            e.Row.Cells[0].Attributes.Add("Style", "background: url(../../../../CentralData/images/success_16.png) no-repeat center center");
            e.Row.Cells[0].ToolTip = "Authorization Completed Successfully";
        }
    }
}
