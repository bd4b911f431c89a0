/*
 * Lists offline account records for a date range, lets the user select rows and give them a batch
 * number, writes those rows to a text export file, records the file in Trans_ExportFiles, and then
 * either streams the file back or clears a batch's number from its accounts. The grid callbacks
 * and Page_Load call DataFetchandGridBind with "Screen" and "NA" to fill the grids. The "Next"
 * grid callback stores the selected IDs in session and proposes the next batch number. The panel's
 * "Export" callback then calls DataFetchandGridBind with those IDs and the batch, which writes the
 * file. The download handler finds the file through the session-held name, path and batch, so
 * "Next" must come before "Export", and "Export" before the download.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.IO;
using DevExpress.Web.ASPxEditors;

public partial class DP_CDSL_User_ELRONO_ExportDPAccount : System.Web.UI.Page
{
    /// <summary>
    /// Kept in session because it is set by the export callback and read back on a later request by
    /// the download lookup.
    /// </summary>
    public string filename
    {
        get { return (string)Session["file"]; }
        set { Session["file"] = value; }
    }
    /// <summary>
    /// Relative path "CDSLDOC/&lt;filename&gt;", stored in the export record and mapped from the
    /// site's parent folder when the file is downloaded.
    /// </summary>
    public string savefilepath
    {
        get { return (string)Session["filepath"]; }
        set { Session["filepath"] = value; }
    }
    /// <summary>
    /// Batch number taken from the "Export" callback parameter; as an instance field it lasts only
    /// for the current request.
    /// </summary>
    private string updatebatchnumber = "";
    /// <summary>
    /// The download's file name and path, found for this request.
    /// </summary>
    private String idfilename = string.Empty;
    private String idfilepath = string.Empty;
    /// <summary>
    /// Detail rows of batches that can be cancelled, kept in session so that detailGrid_Init can
    /// filter them for each master row on a later callback.
    /// </summary>
    public DataTable DtCancelBatchDetail
    {
        get { return (DataTable)Session["journaltablechild"]; }
        set { Session["journaltablechild"] = value; }
    }
    private AspxHelper oAspxHelper;
    GenericStoreProcedure oGenericStoreProcedure;
    private GenericMethod oGenericMethod;
    string id;
    /// <summary>
    /// Not kept in session, so the value is lost between requests; the "Next" callback hands it to
    /// the client through cpbatchnumber.
    /// </summary>
    string batchnumber;
    public string P_batchnumber
    {
        get { return batchnumber; }
        set { batchnumber = value; }
    }

    /// <summary>
    /// Comma-separated CdslOfflineAccount_ID values of the rows selected at "Next", or "0" when
    /// none were selected; the "Export" callback reads it.
    /// </summary>
    public string P_SelectedIds
    {
        get { return (string)Session["SelectedIds"]; }
        set { Session["SelectedIds"] = value; }
    }
    /// <summary>
    /// Batch number of the last export, used to build the file name and to find the export record
    /// again when the file is downloaded.
    /// </summary>
    public string P_finalbatch
    {
        get { return (string)Session["batchnumberfinal"]; }
        set { Session["batchnumberfinal"] = value; }
    }

    /// <summary>
    /// Doubles each single quote so the value can sit inside a T-SQL string literal, e.g. a'b
    /// becomes a''b; null is returned as null.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    #region Page Display
    protected void Page_Load(object sender, EventArgs e)
    {
        Page.ClientScript.RegisterStartupScript(this.GetType(), "pageload", "<script>PageLoad();</script>");
        Page.ClientScript.RegisterStartupScript(this.GetType(), "heightL", "<script>height();</script>");
        // The from and to dates default to the session's server date only on the first load, so
        // the user's chosen range survives postbacks.
        if (!IsPostBack)
        {
            P_SelectedIds = "";
            dtDate.Date = Convert.ToDateTime(Session["serverdate"].ToString());
            dtToDate.Date = Convert.ToDateTime(Session["serverdate"].ToString());
        }
        // These client properties are cleared here, so the client only reads the values that this
        // request's handlers set.
        GvAuthRecord.JSProperties["cpEmpty"] = "";
        GvAuthRecord.JSProperties["cpEmptyoth"] = "";
        GvAuthRecord.JSProperties["cpopenpopup"] = "";
        GvAuthRecord.JSProperties["cptotaldoc"] = null;
        GvAuthRecord.JSProperties["cpexportdoc"] = null;
        GvAuthRecord.JSProperties["cpbatchnumber"] = null;
        GvAuthRecord.JSProperties["cpexportidentifier"] = null;
        CbpSuggestdocument.JSProperties["cpcancelbatch"] = null;
        CbpSuggestdocument.JSProperties["cpdownload"] = null;
        CbpSuggestdocument.JSProperties["cperror"] = null;

        oGenericMethod = new GenericMethod();
        // Joins every other active user whose activity is the 'Export DP Account' menu as "name [
        // login ]". The ''',''' separator adds quote-comma-quote, and REPLACE then strips the
        // quotes, which leaves comma-separated names; with no such user the result is 'NA'. If any
        // are found, their names go to the client message() script and the grid is not bound.
        DataTable dtper = oGenericMethod.GetDataTable("Declare @usename varchar(max) select @usename=coalesce(@usename+''',''', '') + Convert(varchar,user_name+' [ '+user_loginId+' ] ') from  tbl_master_user,tbl_trans_menu where user_id<>'" + Session["UserID"].ToString() + "' and mnu_menuName='Export DP Account' and mnu_id=user_activity and user_status='1' set @usename=REPLACE(@usename,'''','') select isnull(@usename,'NA')");
        if (dtper.Rows[0][0].ToString() != "NA")
            Page.ClientScript.RegisterStartupScript(this.GetType(), "messageshow", "<script>message('" + dtper.Rows[0][0] + "');</script>");
        else
        {
            // The hidden field is set by the client when a bind is wanted; DataFetchandGridBind
            // clears it again.
            if (hdngridbindornot.Value != "")
            {
                this.DataFetchandGridBind("Screen", "NA");
            }
        }

    }
    /// <summary>
    /// Works in two modes. With id "Screen" it only fills the grids. Otherwise id is the comma list
    /// of selected IDs and batchnumber is the new batch, and the procedure's result is written to
    /// the export file.
    /// </summary>
    private void DataFetchandGridBind(string id, string batchnumber)
    {
        oAspxHelper = new AspxHelper();
        oGenericMethod = new GenericMethod();
        // Internal segment id of the exchange whose TMCODE equals the session's usersegid; its
        // first row is sent as SegmentID.
        DataTable dtcmp = oGenericMethod.GetDataTable("tbl_master_companyexchange", "exch_internalid", "exch_TMCODE='" + Session["usersegid"].ToString() + "'");
        string[] Parameter = new string[8];

        // "U" sends the listing to GvAuthRecord, and any other choice fills the batch-cancel grids
        // below.
        string record = CmbRecordChoser.SelectedItem.Value.ToString();
        if (record == null)
            record = "U";

        // Each parameter is one pipe-separated string of name, DB type, size, value and type tag,
        // for GenericStoreProcedure; the dates are sent as yyyy-MM-dd.
        Parameter[0] = "fromdate|" + GenericStoreProcedure.ParamDBType.DateTime + "|30|" + Convert.ToDateTime(dtDate.Value).ToString("yyyy-MM-dd") + "|" + GenericStoreProcedure.ParamType.Varchar;
        Parameter[1] = "todate|" + GenericStoreProcedure.ParamDBType.DateTime + "|30|" + Convert.ToDateTime(dtToDate.Value).ToString("yyyy-MM-dd") + "|" + GenericStoreProcedure.ParamType.Varchar;
        Parameter[2] = "ids|" + GenericStoreProcedure.ParamDBType.Int + "|-1|" + id + "|" + GenericStoreProcedure.ParamType.Varchar;
        Parameter[3] = "authorizefor|" + GenericStoreProcedure.ParamDBType.Int + "|1|" + record + "|" + GenericStoreProcedure.ParamType.Varchar;
        Parameter[4] = "Userid|" + GenericStoreProcedure.ParamDBType.Int + "|10|" + HttpContext.Current.Session["userid"].ToString() + "|" + GenericStoreProcedure.ParamType.Varchar;
        Parameter[5] = "Company|" + GenericStoreProcedure.ParamDBType.Int + "|500|" + HttpContext.Current.Session["userCompanyHierarchy"].ToString() + "|" + GenericStoreProcedure.ParamType.Varchar;
        Parameter[6] = "BatchNumber|" + GenericStoreProcedure.ParamDBType.Int + "|10|" + batchnumber + "|" + GenericStoreProcedure.ParamType.Varchar;
        Parameter[7] = "SegmentID|" + GenericStoreProcedure.ParamDBType.Int + "|10|" + dtcmp.Rows[0][0].ToString() + "|" + GenericStoreProcedure.ParamType.Varchar;

        oGenericStoreProcedure = new GenericStoreProcedure();
        DataSet dsExport = oGenericStoreProcedure.Procedure_DataSet(Parameter, "CDSL_ExportDPAccount");

        // Clearing the flag means a later postback rebinds only if the client sets it again.
        if (hdngridbindornot.Value != "")
        {
            hdngridbindornot.Value = "";
        }

        if (id == "Screen")
        {
            if (dsExport != null)
            {
                if (dsExport.Tables.Count > 0)
                {
                    if (dsExport.Tables[0].Rows.Count > 0)
                    {
                        // In "U" mode table 0 fills the grid and the first cell of table 1 becomes
                        // the proposed batch. Otherwise table 0 holds detail rows for the session,
                        // and table 1 holds the batch rows for batchcancelgrid.
                        if (Convert.ToString(CmbRecordChoser.SelectedItem.Value) == "U")
                        {
                            oAspxHelper.BindGrid(GvAuthRecord, dsExport);
                            P_batchnumber = dsExport.Tables[1].Rows[0][0].ToString();
                        }
                        else
                        {
                            DtCancelBatchDetail = dsExport.Tables[0];
                            oAspxHelper.BindGrid(dsExport.Tables[1], batchcancelgrid);
                        }
                    }
                    else
                    {
                        oAspxHelper.BindGrid(GvAuthRecord);
                        oAspxHelper.BindGrid(batchcancelgrid);
                    }
                }
                else
                    oAspxHelper.BindGrid(GvAuthRecord);
            }
            else
                oAspxHelper.BindGrid(GvAuthRecord);
        }
        else
        {
            // Export mode: table 0 rebinds the grid and table 2 holds the lines of the file.
            if (dsExport != null && dsExport.Tables.Count > 0)
            {
                oAspxHelper.BindGrid(dsExport.Tables[0], GvAuthRecord);
                P_finalbatch = batchnumber;
                // The name is "08", then usersegid without its first two characters, then "." and
                // the batch; e.g. usersegid "AB1234" with batch "007" gives "081234.007".
                filename = "08" + Session["usersegid"].ToString().Substring(2) + "." + P_finalbatch;
                savefilepath = "CDSLDOC/" + filename;
                // Both paths are made absolute. The file is written only when its folder is
                // exactly the CDSLDOC folder; otherwise the method returns with no file, no record
                // and no cpdownload flag.
                string savedir = Path.GetFullPath(Server.MapPath("../CDSLDOC/"));
                string savepath = Path.GetFullPath(Path.Combine(savedir, filename));
                if (!string.Equals(Path.GetDirectoryName(savepath).TrimEnd(Path.DirectorySeparatorChar), savedir.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                // With no lines in table 2, no file is written and no export record is added.
                if (dsExport.Tables[2].Rows.Count > 0)
                {
                    // The false argument overwrites any file that already has this name.
                    using (StreamWriter writer = new StreamWriter(savepath, false))
                    {
                        foreach (DataRow row in dsExport.Tables[2].Rows)
                        {
                            // Each row becomes one line made of its non-null column values joined
                            // with no separator; null columns are skipped entirely.
                            for (int i = dsExport.Tables[2].Columns.Count, j = 0; j < i; j++)
                            {
                                if (!Convert.IsDBNull(row[j]))
                                    writer.Write(row[j]);
                            }
                            writer.Write(writer.NewLine);
                        }
                    }

                    #region insert file details into Trans_ExportFiles Table
                    string tablename = "Trans_ExportFiles";
                    string specificcolumn = "ExportFiles_Segment,ExportFiles_BatchNumber,ExportFiles_Type,ExportFiles_Name,ExportFiles_Path,ExportFiles_CreateUser,ExportFiles_CreateDateTime ";
                    // The creation date is stored as a short date string, and the download lookup
                    // matches the same string for today, so that lookup only finds exports made on
                    // the same day.
                    string NewFieldValue = "'10','" + EscapeSql(P_finalbatch) + "','CDSLCLNTUPLD','" + EscapeSql(filename) + "','" + EscapeSql(savefilepath) + "','" + Session["userid"].ToString() + "','" + DateTime.Now.ToShortDateString() + "'";
                    // Tilde-separated command: mode, table, column list, value list.
                    string InsertData = "SPECIFICCOL~" + tablename + "~" + specificcolumn + "~" + NewFieldValue;
                    oGenericMethod = new GenericMethod();
                    oGenericMethod.CallGeneric_StoreProcedure("InsertIntoTable", InsertData);
                    #endregion
                    // Tells the client that the file and its record were created.
                    CbpSuggestdocument.JSProperties["cpdownload"] = "downloadcomplete";
                }
            }
        }

    }
    /// <summary>
    /// Filtering rebinds the listing from the database with the current date range.
    /// </summary>
    protected void GvAuthRecord_ProcessColumnAutoFilter(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewAutoFilterEventArgs e)
    {
        DataFetchandGridBind("Screen", "NA");
    }
    protected void GvAuthRecord_CustomCallback(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewCustomCallbackEventArgs e)
    {
        GvAuthRecord.JSProperties["cpEmpty"] = "";
        GvAuthRecord.JSProperties["cpEmptyoth"] = "";
        GvAuthRecord.JSProperties["cpopenpopup"] = "";
        GvAuthRecord.JSProperties["cptotaldoc"] = null;
        GvAuthRecord.JSProperties["cpexportdoc"] = null;
        GvAuthRecord.JSProperties["cpbatchnumber"] = null;
        GvAuthRecord.JSProperties["cpexportidentifier"] = null;
        CbpSuggestdocument.JSProperties["cpcancelbatch"] = null;

        oAspxHelper = new AspxHelper();
        // The text before the first '~' selects the action.
        string WhichCall = e.Parameters.Split('~')[0];
        if (WhichCall == "s")
        {
            GvAuthRecord.Settings.ShowFilterRow = true;
            this.DataFetchandGridBind("Screen", "NA");
        }
        if (WhichCall == "All")
        {
            GvAuthRecord.FilterExpression = string.Empty;
            GvAuthRecord.Settings.ShowFilterRow = false;
            this.DataFetchandGridBind("Screen", "NA");
        }
        if (WhichCall == "Show" || WhichCall == "U" || WhichCall == "A" || WhichCall == "L")
        {
            this.DataFetchandGridBind("Screen", "NA");
        }
        if (WhichCall == "Next")
        {
            P_SelectedIds = "";
            // Only the grid's visible rows are checked; each selected row's CdslOfflineAccount_ID
            // is appended with a trailing comma.
            int cnt = GvAuthRecord.VisibleRowCount;
            int count = 0;
            for (int i = 0; i < cnt; i++)
            {
                if (GvAuthRecord.Selection.IsRowSelected(i))
                {
                    P_SelectedIds = P_SelectedIds + ((GvAuthRecord.GetRowValues(i, new String[] { "CdslOfflineAccount_ID" })).ToString()) + ",";
                    count++;
                }
            }
            // Drops the last comma, e.g. "12,15," becomes "12,15"; with no selection the list
            // becomes "0".
            P_SelectedIds = string.IsNullOrEmpty(P_SelectedIds) ? "0" : P_SelectedIds.Substring(0, P_SelectedIds.LastIndexOf(','));

            #region To Find Batchnumber
            oGenericMethod = new GenericMethod();
            // The next batch is the highest ExportFiles_BatchNumber for this type plus one,
            // left-padded with zeros to three characters: highest 6 gives "007", 125 gives "126",
            // and no rows gives "001".
            DataTable dd = oGenericMethod.GetDataTable("select case when len(cast(isnull(max(ExportFiles_BatchNumber),0)+1 as varchar(5)))<3 then Right(REPLICATE('0',3-len(cast(isnull(max(ExportFiles_BatchNumber),0)+1 as varchar(5))))+ cast(isnull(max(ExportFiles_BatchNumber),0)+1 as varchar(5)),5) else cast(isnull(max(ExportFiles_BatchNumber),0)+1 as varchar(5))end as batchnumber from Trans_ExportFiles where ExportFiles_Type='CDSLCLNTUPLD'");
            P_batchnumber = dd.Rows[0][0].ToString();
            #endregion

            // The client receives the visible row count, the selected count, the proposed batch
            // and an "open" flag.
            GvAuthRecord.JSProperties["cptotaldoc"] = cnt;
            GvAuthRecord.JSProperties["cpexportdoc"] = count;
            GvAuthRecord.JSProperties["cpbatchnumber"] = P_batchnumber;
            GvAuthRecord.JSProperties["cpexportidentifier"] = "open";
        }
    }
    #endregion
    protected void GvAuthRecord_HtmlRowCreated(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableRowEventArgs e)
    {
       
        
    }
    protected void batchcancelgrid_HtmlRowCreated(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType == DevExpress.Web.ASPxGridView.GridViewRowType.Data)
        {

            // Each batch row's number and count are passed to the client's openpopupgrid; cell 1
            // is styled as a link only when the batch number is not empty.
            string batchnumber = e.GetValue("batchnumber").ToString();
            string counting = e.GetValue("counting").ToString();
            if (batchnumber != "")
            {
                e.Row.Cells[1].ToolTip = "Click To Cancel Batch";
                e.Row.Cells[1].Style.Add("cursor", "hand");
                e.Row.Cells[1].Attributes.Add("onclick", "javascript:openpopupgrid('" + batchnumber + "','" + counting + "');");
                e.Row.Cells[1].Style.Add("color", "Blue");
                e.Row.Cells[1].Style.Add("text-decoration", "underline");
            }
        }
    }
    protected void detailGrid_Init(object sender, EventArgs e)
    {
        DevExpress.Web.ASPxGridView.ASPxGridView detailGrid = sender as DevExpress.Web.ASPxGridView.ASPxGridView;
        // Works on a copy so that the session table keeps every batch's rows. The copy keeps only
        // rows whose trimmed batchnumber equals the master row's, and AcceptChanges removes the
        // rows marked deleted.
        DataTable dt = DtCancelBatchDetail.Copy();
        string updatebatchnumber = (detailGrid.GetMasterRowFieldValues("batchnumber")).ToString();

        for (int j = 0; j < dt.Rows.Count; j++)
        {
            if (dt.Rows[j]["batchnumber"].ToString().Trim() != updatebatchnumber.Trim())
            {
                dt.Rows[j].Delete();
            }
        }
        dt.AcceptChanges();

        detailGrid.Caption = "DETAIL VIEW OF CANCEL BATCHES";
        detailGrid.DataSource = dt;
        detailGrid.DataBind();
    }
    protected void batchcancelgrid_CustomCallback(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewCustomCallbackEventArgs e)
    {
        // Same actions as the main grid: "Show" reloads, "s" shows the filter row, and "All"
        // clears the filter and hides the row.
        string WhichCall = e.Parameters.Split('~')[0];
        if (WhichCall == "Show")
        {
            this.DataFetchandGridBind("Screen", "NA");
        }
        if (WhichCall == "s")
        {
            batchcancelgrid.Settings.ShowFilterRow = true;

            this.DataFetchandGridBind("Screen", "NA");
        }
        if (WhichCall == "All")
        {
            batchcancelgrid.FilterExpression = string.Empty;
            batchcancelgrid.Settings.ShowFilterRow = false;
            this.DataFetchandGridBind("Screen", "NA");
        }

    }
    protected void CbpSuggestdocument_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
        CbpSuggestdocument.JSProperties["cpdownload"] = null;
        CbpSuggestdocument.JSProperties["cperror"] = null;
        string WhichCall = e.Parameter.Split('~')[0];
        if (WhichCall == "Cancelbatch")
        {
            // Clears the batch date, user and number on every account row with this batch, so
            // those rows become unbatched; cpcancelbatch is set only when at least one row
            // changed.
            string batchnumber = e.Parameter.Split('~')[1];

            #region Cancel Batchnumber
            oGenericMethod = new GenericMethod();
            int updatedRows = oGenericMethod.Update_Table("Trans_CDSLOfflineAccount", "CdslOfflineAccount_BatchDateTime=null,CdslOfflineAccount_BatchUser=null,CdslOfflineAccount_BatchNumber=null", "CdslOfflineAccount_BatchNumber='" + EscapeSql(batchnumber) + "'");
            if (updatedRows > 0)
                CbpSuggestdocument.JSProperties["cpcancelbatch"] = "successfullycancel";
            #endregion
        }
        if (WhichCall == "Export")
        {
            string SelectedIds = P_SelectedIds;
            // The batch becomes the file name's extension, so an empty value or one with
            // characters not allowed in file names stops the export.
            updatebatchnumber = e.Parameter.Split('~')[1];
            if (string.IsNullOrEmpty(updatebatchnumber) || updatebatchnumber.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return;
            }
            oGenericMethod = new GenericMethod();
            // A batch already recorded for segment '10' and this type is refused, and the client
            // gets the "batchexists" error.
            DataTable dt1 = oGenericMethod.GetDataTable("select * from Trans_ExportFiles where ExportFiles_Type='CDSLCLNTUPLD' and ExportFiles_Segment='10' and ExportFiles_BatchNumber='" + EscapeSql(updatebatchnumber) + "'");
            if (dt1.Rows.Count > 0)
            {
                CbpSuggestdocument.JSProperties["cperror"] = "batchexists";
                return;
            }
            // Uses the ID list that the "Next" callback stored in session.
            this.DataFetchandGridBind(SelectedIds, updatebatchnumber);
        }
    }
    protected void cmbExport_SelectedIndexChanged(object sender, EventArgs e)
    {
        #region Get Trans_ExportFiles_ID
        oGenericMethod = new GenericMethod();
        // Finds the export record matching this session's file name, path and batch, the current
        // user, and today's short date string; the first match's ID is used.
        DataTable dd = oGenericMethod.GetDataTable("Trans_ExportFiles", "ExportFiles_ID", "ExportFiles_Segment='10' and ExportFiles_Type='CDSLCLNTUPLD'  and ExportFiles_Name='" + EscapeSql(filename) + "' and ExportFiles_Path='" + EscapeSql(savefilepath) + "' and ExportFiles_CreateUser='" + Session["userid"].ToString() + "' and ExportFiles_CreateDateTime='" + DateTime.Now.ToShortDateString() + "' and ExportFiles_BatchNumber='" + EscapeSql(P_finalbatch) + "'");

        if (dd.Rows.Count > 0)
        {
            id = dd.Rows[0][0].ToString();

        }
        oGenericMethod = new GenericMethod();
        // If the first lookup found nothing, id is still null and this matches no row, so the path
        // stays empty and no file is sent.
        DataTable dd2 = oGenericMethod.GetDataTable("Trans_ExportFiles", "ExportFiles_Name,ExportFiles_Path", "ExportFiles_Segment='10' and ExportFiles_Type='CDSLCLNTUPLD' and ExportFiles_CreateUser='" + Session["userid"].ToString() + "' and ExportFiles_ID='" + id + "'");

        if (dd2.Rows.Count > 0)
        {
            idfilename = dd2.Rows[0][0].ToString();
            idfilepath = dd2.Rows[0][1].ToString();

        }
        #endregion
        DownloadExportFile();
    }
    protected void DownloadExportFile()
    {
        // The stored relative path is mapped from the parent of this page's folder, the same place
        // the export was written.
        string FilePath = Server.MapPath("..\\" + idfilepath);
        System.IO.FileInfo exportFile = new System.IO.FileInfo(FilePath);
        if (exportFile.Exists)
        {
            // FileInfo.Name holds no folder part, so name[0] is the whole file name.
            string[] name = exportFile.Name.Split('\\');
            Response.Clear();
            Response.AddHeader("Content-Disposition", "attachment;filename=" + name[0]);
            Response.AddHeader("Content-Length", exportFile.Length.ToString());
            Response.ContentType = "application/octet-stream";
            // The headers are flushed before the file body is written, and Response.End stops the
            // rest of the page from rendering into the download.
            Response.Flush();
            Response.WriteFile(exportFile.FullName);
            Response.End();
        }
    }
}
