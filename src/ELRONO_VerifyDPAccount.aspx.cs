/*
 * Lists the saved entry XML files from the CDSLDoc folder in a grid, lets the user verify them,
 * and can download a PDF of one. Every request binds the grid through GetRecords, which passes the
 * instance fields (call type, date range, company, merged XML) to the CDSL_VerifyDPAccount
 * procedure. SetProperties or AddVerifyData must fill those fields before GetRecords runs. Grid
 * callbacks are keyed by the first '~'-separated token: they reload the list, pass row keys back
 * to the client through JSProperties, or verify files. For verification, GetXmlFileName finds and
 * marks the file, and CDSLRecord_DataSave_FilesBackup submits it and moves it to CDSLLog when the
 * save succeeds. The PDF button looks up a file the same way and streams a Crystal report built
 * from the procedure's result.
 */
using System;
using System.Data;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using CrystalDecisions.CrystalReports.Engine;


public partial class DP_CDSL_User_ELRONO_VerifyDPAccount : System.Web.UI.Page
{
    #region PropertiesList

    /// <summary>
    /// GetRecords reads the fields below through these wrappers, so whatever was last assigned to a
    /// field is what the procedure receives.
    /// </summary>
    public string P_StrXmlData
    {
        get { return StrXmlData; }
        set { StrXmlData = value; }
    }

    public string P_DateFrom
    {
        get { return DateFrom; }
        set { DateFrom = value; }
    }

    public string P_DateTo
    {
        get { return DateTo; }
        set { DateTo = value; }
    }

    public string P_CallBy
    {
        get { return CallBy; }
        set { CallBy = value; }
    }

    public string P_ApplCmpID
    {
        get { return ApplCmpID; }
        set { ApplCmpID = value; }
    }

    public string P_Company
    {
        get { return Company; }
        set { Company = value; }
    }

    #endregion

    #region PrivateDeclarations

    GenericMethod oGenericMethod;
    GenericXML oGenericXML;
    GenericStoreProcedure oGenericStoreProcedure;
    AspxHelper oAspxHelper;

    DataSet dsData;

    /// <summary>
    /// These hold state only for one request, because each request gets a new page instance. The
    /// callback, SetProperties and AddVerifyData write them, and GetRecords reads them.
    /// </summary>
    string StrXmlData;
    string DateFrom;
    string DateTo;
    string CallBy;
    string ApplCmpID;
    string Company;

    #endregion

    #region PageEvents

    /// <summary>
    /// Prepares the fields for a list query. Callers must set CallBy after this call, because this
    /// method clears it to empty.
    /// </summary>
    protected void SetProperties()
    {
        this.CallBy = string.Empty;
        // The date pickers are turned into yyyy-MM-dd text because GetRecords sends every
        // parameter value as part of a string.
        this.DateFrom = Convert.ToDateTime(this.DtFrom.Value).ToString("yyyy-MM-dd");
        this.DateTo = Convert.ToDateTime(this.DtTo.Value).ToString("yyyy-MM-dd");

        this.Company = Session["userCompanyHierarchy"].ToString();
        this.ApplCmpID = string.Empty;

        // This builds the merged XML of all pending files, which the procedure receives as
        // CDSLXML.
        P_StrXmlData = GetKraSavedXmlFilesData();

    }

    protected void Page_PreInit(object sender, EventArgs e)
    {
        // The master page and theme are applied only on the first request.
        if (!(IsPostBack))
        {
            string[] o_GenericMethod_Params = null;
            this.oGenericMethod = new GenericMethod();
            this.oGenericMethod.PageInitializer(GenericMethod.WhichCall.MasterPage, o_GenericMethod_Params);
            this.oGenericMethod.PageInitializer(GenericMethod.WhichCall.ApplyTheme, o_GenericMethod_Params);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // If the session has no user, a client sign-off script is queued and the method returns
        // before any grid binding.
        if (System.Web.HttpContext.Current.Session["userid"] == null)
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "SignOff", "<script>SignOff();</script>");
            return;
        }

        Page.ClientScript.RegisterStartupScript(this.GetType(), "heightL", "<script>height();</script>");

        // On the first request, both date pickers are set to the date from GenericMethod.GetDate.
        if (!(IsPostBack))
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "PageLoad", "<script>Page_Load();</script>");

            this.oGenericMethod = new GenericMethod();
            DateTime PresentDate =  this.oGenericMethod.GetDate();
            this.DtFrom.Value = PresentDate;
            this.DtTo.Value = PresentDate;
        }

        this.oAspxHelper = new AspxHelper();
        // The grid is rebound on every request with whatever the fields hold at this point. On a
        // new page instance none of them have been set yet, so the list query from the callback
        // later replaces this binding.
        this.dsData = GetRecords();

        // Each empty case (null DataSet, no tables, or a first table with no rows) falls through
        // to the overload that takes no data.
        if (this.dsData != null)
        {
            if (this.dsData.Tables.Count > 0)
            {
                if (this.dsData.Tables[0].Rows.Count > 0)
                {
                    this.oAspxHelper.BindGrid(this.GvVerified, this.dsData);
                }
                else
                {
                    this.oAspxHelper.BindGrid(this.GvVerified);
                }
            }
            else
            {
                this.oAspxHelper.BindGrid(this.GvVerified);
            }
        }
        else
        {
            this.oAspxHelper.BindGrid(this.GvVerified);
        }
    }

    #endregion

    #region ControlEvents

    protected void GvVerified_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
    {
        // All client flags are cleared first, so each callback reports only what the current
        // action sets.
        this.GvVerified.JSProperties["cpSingleVerifyDetail"] = null;
        this.GvVerified.JSProperties["cpDoubleVerifyDetail"] = null;
        this.GvVerified.JSProperties["cpMatchStatus"] = null;
        this.GvVerified.JSProperties["cpApplCmpID"] = null;
        this.GvVerified.JSProperties["cpAfterVerify"] = null;
        this.GvVerified.JSProperties["cpVerifyPDF"] = null;

        // Parameters are '~'-separated, and the first token picks the action. For example,
        // "SingleFormVerify~123~7" verifies the record with key "123_7".
        string WhichCallGvRelated = e.Parameters.Split('~')[0];

        this.oAspxHelper = new AspxHelper();

        if (WhichCallGvRelated == "ShowData")
        {
            string WhichCallBy = e.Parameters.Split('~')[1];

            // Single lists show column 6 and hide the match status, while double lists show match
            // status and column 7. CallBy is set after SetProperties because SetProperties resets
            // it.
            if (WhichCallBy == "SingleVerification")
            {
                SetProperties();
                CallBy = "SingleVerifyList";
                this.dsData = GetRecords();
                this.GvVerified.Columns["MatchStatus"].Visible = false;
                this.GvVerified.Columns[6].Visible = true;
                this.GvVerified.Columns[7].Visible = false;
                this.oAspxHelper.BindGrid(this.GvVerified, this.dsData);
            }
            else
            {
                SetProperties();
                CallBy = "DoubleVerifyList";
                this.dsData = GetRecords();
                this.GvVerified.Columns["MatchStatus"].Visible = true;
                this.GvVerified.Columns[6].Visible = false;
                this.GvVerified.Columns[7].Visible = true;
                this.oAspxHelper.BindGrid(this.GvVerified, this.dsData);
            }
        }

        if (WhichCallGvRelated == "SingleVerifyDetail")
        {
            // Tokens 1 and 2 are joined with '_' into the key that the client uses to open the
            // detail view.
            this.GvVerified.JSProperties["cpApplCmpID"] = e.Parameters.Split('~')[1] + "_" + e.Parameters.Split('~')[2];
            this.GvVerified.JSProperties["cpSingleVerifyDetail"] = "Y";
        }

        if (WhichCallGvRelated == "DoubleVerifyDetail")
        {
            this.GvVerified.JSProperties["cpApplCmpID"] = e.Parameters.Split('~')[1] + "_" + e.Parameters.Split('~')[2];
            this.GvVerified.JSProperties["cpMatchStatus"] = e.Parameters.Split('~')[3];
            this.GvVerified.JSProperties["cpFormNo"] = e.Parameters.Split('~')[4];
            this.GvVerified.JSProperties["cpDoubleVerifyDetail"] = "Y";
        }

        if (WhichCallGvRelated == "SingleFormVerify")
        {
            string SelfFileName = null;
            // GetXmlFileName with "Main" also renames a _Saved file to _Verifying and stamps the
            // current user into it. The profile letter is then read from the file name: F if it
            // contains "_F_", otherwise P.
            this.ApplCmpID = e.Parameters.Split('~')[1] + "_" + e.Parameters.Split('~')[2];
            SelfFileName = GetXmlFileName("Main", this.ApplCmpID);
            string EntryProfileType = string.Empty;

            if (SelfFileName.Contains("_F_"))
            {
                EntryProfileType = "F";
            }
            else
            {
                EntryProfileType = "P";
            }

            CDSLRecord_DataSave_FilesBackup(SelfFileName, this.ApplCmpID, EntryProfileType);
            this.GvVerified.JSProperties["cpAfterVerify"] = "T";
        }

        if (WhichCallGvRelated == "DoubleFormVerify")
        {
            string SelfFileName = null;
            string SecondFileName = null;

            this.ApplCmpID = e.Parameters.Split('~')[1] + "_" + e.Parameters.Split('~')[2];
            SelfFileName = GetXmlFileName("Main", this.ApplCmpID);
            string EntryProfileType = string.Empty;

            // In the double flow, the row's own entry is submitted first, and then the other
            // side's entry. A "_C_" file is paired with the "_M_" file for the same key, and the
            // reverse.
            if (SelfFileName.Contains("_C_"))
            {
                EntryProfileType = "C";
            }
            else
            {
                EntryProfileType = "M";
            }

            CDSLRecord_DataSave_FilesBackup(SelfFileName, this.ApplCmpID, EntryProfileType);

            if (EntryProfileType == "C")
            {
                // The appended "_M_" or "_C_" narrows the search to "CDSLReg_<key>_M_" or
                // "CDSLReg_<key>_C_".
                SecondFileName = GetXmlFileName("Main", this.ApplCmpID + "_M_");
                EntryProfileType = "M";
            }
            else
            {
                SecondFileName = GetXmlFileName("Main", this.ApplCmpID + "_C_");
                EntryProfileType = "C";
            }

            CDSLRecord_DataSave_FilesBackup(SecondFileName, this.ApplCmpID, EntryProfileType);
            this.GvVerified.JSProperties["cpAfterVerify"] = "T";
        }
    }

    #endregion

    #region UserDefinedFunction

    /// <summary>A value as a string argument of a script in an HTML attribute.</summary>
    protected string ScriptArgument(string value)
    {
        // The value is JavaScript-escaped first and then HTML-attribute-encoded. The browser
        // decodes the attribute before it runs the onclick script, so the encodings are undone in
        // the reverse order.
        return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value));
    }

    /// <summary>
    /// Builds the Edit link for a grid row. Both branches produce the same OnEditClick call with
    /// all four values, and only the tooltip text depends on whether the status is Matched or
    /// UnMatched.
    /// </summary>
    protected string GetEditToMatch(string KRAAplicatnNo, string CompanyID, string MatchStatus, string KRAFormNO)
    {
        string ReturningStr = string.Empty;

        if ((MatchStatus.Trim() == "Matched") || (MatchStatus.Trim() == "UnMatched"))
        {
            ReturningStr = "<a href=\"javascript:void(0);\" class=\"tip\" onclick=\"OnEditClick('" + ScriptArgument(KRAAplicatnNo) + "','" + ScriptArgument(CompanyID) + "','" + ScriptArgument(MatchStatus) + "','" + ScriptArgument(KRAFormNO) + "')\">Edit" +
                           "<span style=\"color:#3C3C3C\">Please Click And Match Between Checker And Maker Entries.</span></a>";
        }
        else
        {
            ReturningStr = "<a href=\"javascript:void(0);\" class=\"tip\" onclick=\"OnEditClick('" + ScriptArgument(KRAAplicatnNo) + "','" + ScriptArgument(CompanyID) + "','" + ScriptArgument(MatchStatus) + "','" + ScriptArgument(KRAFormNO) + "')\">Edit" +
                           "<span style=\"color:#3C3C3C\">Please Click To Modify Entry Detail.</span></a>";
        }


        return ReturningStr;
    }

    /// <summary>
    /// Only "Matched" or "Single" (after trimming) produce a clickable Verify link. Any other
    /// status produces a plain "Not Verify" label with no click handler.
    /// </summary>
    protected string GetVerifyStatus(string MatchStatus, string KRAAplicatnNo, string CompanyID)
    {
        string ReturningStr = string.Empty;

        if (MatchStatus.Trim() == "Matched" || MatchStatus.Trim() == "Single")
        {
            ReturningStr = "<a href=\"javascript:void(0);\" class=\"tip\" onclick=\"OnVerifyClick('" + ScriptArgument(MatchStatus) + "','" + ScriptArgument(KRAAplicatnNo) + "','" + ScriptArgument(CompanyID) + "')\">Verify" +
                           "<span style=\"color:#3C3C3C\">Please Click To Verify.</span></a>";
        }
        else
        {
            ReturningStr = "<a href=\"javascript:void(0);\" class=\"tip\" style=\"color:#BF6A15\">Not Verify" +
                           "<span style=\"color:#3C3C3C\">Entered Data Not Matched.</span></a>";
        }

        return ReturningStr;
    }

    /// <summary>
    /// Builds the PDF icon for a row. For example, ProfileType "C", AppID "123" and CompID "7" give
    /// the identifier "123_7_C_". Any other type adds no suffix and searches for "123_7". The link
    /// is active only when a Saved or Verifying file matches.
    /// </summary>
    protected string GetVerifyPDF(string ProfileType, string AppID, string CompID)
    {
        string ReturningStr = string.Empty;
        string ProfileTypeFullID = string.Empty;
        if (ProfileType == "C")
        {
            ProfileTypeFullID = " For Checker";
        }
        else if (ProfileType == "M")
        {
            ProfileTypeFullID = " For Maker";
        }
        else
        {
            ProfileTypeFullID = "";
        }


        string fileIdentifier = AppID + "_" + CompID;
        if ((ProfileType == "C") || (ProfileType == "M"))
        {
            fileIdentifier += "_" + ProfileType + "_";
        }

        // "Find" only looks up the name and never renames or edits the file, so calling this while
        // rendering rows has no side effects on the folder.
        string pdfFileName = GetXmlFileName("Find", fileIdentifier);

        if (pdfFileName != "")
        {
            ReturningStr = "<a href=\"javascript:void(0);\" class=\"tip\" onclick=\"OnVerifyPDFClick('" + ScriptArgument(AppID) + "','" + ScriptArgument(CompID) + "','" + ScriptArgument(ProfileType) + "')\">" +
                           "<img src=\"../../../../CentralData/Images/Icon_PDF.jpg\" style=\"border:none\" width=\"20px\" height=\"20px\" /><span style=\"color:#3C3C3C\">Please Click To download PDF" + ProfileTypeFullID + ".</span></a>";
        }
        else
        {
            ReturningStr = "<a href=\"javascript:void(0);\" class=\"tip\" style=\"cursor:default;\">" +
                           "<img src=\"../../../../CentralData/Images/Icon_PDF_Unable.jpg\" style=\"border:none\" width=\"20px\" height=\"20px\" /><span style=\"color:#3C3C3C\">File Not Found" + ProfileTypeFullID + ". Please Add New Entry" + ProfileTypeFullID + ".</span></a>";
        }
        return ReturningStr;
    }

    protected DataSet GetRecords()
    {
        // Each parameter is encoded as "name|type|size|value|direction" for GenericStoreProcedure.
        // FormNo is always sent empty.
        string[] GsProcedureParams = 
        {
            "CallBy|" + GenericStoreProcedure.ParamDBType.String + "|100|" + this.P_CallBy + "|" + GenericStoreProcedure.ParamType.Input,
            "FromDate|" + GenericStoreProcedure.ParamDBType.DateTime + "|30|" + this.P_DateFrom + "|" + GenericStoreProcedure.ParamType.Input,
            "ToDate|" + GenericStoreProcedure.ParamDBType.DateTime + "|30|" + this.P_DateTo + "|" + GenericStoreProcedure.ParamType.Input,
            "FormNo|" + GenericStoreProcedure.ParamDBType.String + "|16|" + string.Empty + "|" + GenericStoreProcedure.ParamType.Input,
            "Company|" + GenericStoreProcedure.ParamDBType.String + "|-1|" + this.P_Company + "|" + GenericStoreProcedure.ParamType.Input,
            "CDSLXML|" + GenericStoreProcedure.ParamDBType.String + "|-1|" + this.P_StrXmlData + "|" + GenericStoreProcedure.ParamType.Input,
        };

        this.oGenericStoreProcedure = new GenericStoreProcedure();
        // The result is also stored in dsData, so callers and Page_Load share the same DataSet
        // reference.
        this.dsData = this.oGenericStoreProcedure.Procedure_DataSet(GsProcedureParams, "CDSL_VerifyDPAccount");

        return this.dsData;
    }

    /// <summary>
    /// Joins the full paths of every file named with "_Saved" or "_Verifying" using '~', then
    /// splits them again for AppendXMLFiles. For example, two matching files become a two-element
    /// array. The merged file that AppendXMLFiles names is read into a DataSet and serialized back
    /// as one XML string.
    /// </summary>
    protected string GetKraSavedXmlFilesData()
    {
        string RecordSaveFilesName = null;
        string RequiredXMLFileName = null;
        DataSet dsAllConvertedRecord;

        string SourceDirectoryPath = Server.MapPath("../CDSLDoc");
        DirectoryInfo oDirectory = new DirectoryInfo(SourceDirectoryPath);

        if (oDirectory.Exists)
        {
            FileInfo[] oFileInfo = oDirectory.GetFiles();

            foreach (FileInfo file in oFileInfo)
            {
                if (file.Name.Contains("_Saved") || file.Name.Contains("_Verifying"))
                {
                    if (RecordSaveFilesName == null)
                    {
                        RecordSaveFilesName = file.FullName;
                    }
                    else
                    {
                        RecordSaveFilesName = RecordSaveFilesName + "~" + file.FullName;
                    }
                }
            }

            if (RecordSaveFilesName != null)
            {
                string[] RecordSaveFiles = RecordSaveFilesName.Split('~');
                this.oGenericXML = new GenericXML();
                RequiredXMLFileName = this.oGenericXML.AppendXMLFiles(SourceDirectoryPath, RecordSaveFiles);
            }
        }

        // If the folder is missing or no file matches, nothing new is read and the current
        // StrXmlData value is returned.
        if (RequiredXMLFileName != null)
        {
            dsAllConvertedRecord = new DataSet();
            dsAllConvertedRecord.ReadXml(RequiredXMLFileName);
            StrXmlData = dsAllConvertedRecord.GetXml();
        }
        return StrXmlData;
    }

    /// <summary>
    /// Returns the first file name that contains "Saved" or "Verifying" and "CDSLReg_" followed by
    /// the identifier, or an empty string if none matches. Any WhichCallBy other than "Main" or
    /// "Find" also returns an empty string.
    /// </summary>
    protected string GetXmlFileName(string WhichCallBy, string fileIdentifier)
    {
        string NewTargetFileName = string.Empty;
        string ProfileTypeForGetRecord = string.Empty;

        string RecordSaveDirectoryPath = Server.MapPath("../CDSLDoc");
        DirectoryInfo oDirectory = new DirectoryInfo(RecordSaveDirectoryPath);

        if (oDirectory.Exists)
        {
            FileInfo[] oFileInfo = oDirectory.GetFiles();

            foreach (FileInfo file in oFileInfo)
            {
                if (WhichCallBy == "Main" || WhichCallBy == "Find")
                {
                    if (file.Name.Contains("Saved") || file.Name.Contains("Verifying"))
                    {
                        if (file.Name.Contains("CDSLReg_" + fileIdentifier))
                        {
                            NewTargetFileName = file.Name;

                            // "Find", and names with no "_F_" or "_P_", return without side
                            // effects. Only "Main" lookups of F or P files go on to be marked.
                            if (WhichCallBy == "Find" || (!NewTargetFileName.Contains("_F_") && !NewTargetFileName.Contains("_P_")))
                            {
                                break;
                            }

                            if (NewTargetFileName.Contains("_F_"))
                            {
                                ProfileTypeForGetRecord = "F";
                            }
                            else
                            {
                                ProfileTypeForGetRecord = "P";
                            }
                            string TargetFileNameWhole = "../CDSLDoc/" + NewTargetFileName;

                            if (NewTargetFileName.Contains("_Saved"))
                            {
                                // The new name is built from the identifier and the profile
                                // letter, not from the old name. For example, identifier "123_7"
                                // with profile F becomes "CDSLReg_123_7_F_Verifying".
                                File.Move(Server.MapPath(TargetFileNameWhole), Server.MapPath("../CDSLDoc/CDSLReg_" + fileIdentifier + "_" + ProfileTypeForGetRecord + "_Verifying"));
                                NewTargetFileName = NewTargetFileName.Replace("_Saved", "_Verifying");
                                TargetFileNameWhole = TargetFileNameWhole.Replace("_Saved", "_Verifying");
                            }
                            // The current session user is written into the file's VerifyUser entry
                            // under the CDSLReg group. This runs for both Saved and
                            // already-Verifying files.
                            string[] RecordDetailGroupNames = { "VerifyUser" };
                            string[] RecordDetailDatas = { Session["userid"].ToString() };
                            this.oGenericXML = new GenericXML();
                            this.oGenericXML.Update_XML(TargetFileNameWhole, RecordDetailGroupNames, RecordDetailDatas, "CDSLReg");
                            break;
                        }
                    }
                }
            }
        }
        return NewTargetFileName;
    }

    /// <summary>
    /// Loads a single file's XML and runs the procedure in the given mode. The dates are set to
    /// 1900-01-01 and the company is cleared so that the shared fields carry only this file's data.
    /// This overwrites any list settings already held in the fields.
    /// </summary>
    protected DataSet AddVerifyData(string WhichCallBy, string fileName)
    {
        DataSet dsSingleConvertedRecord = new DataSet();
        dsSingleConvertedRecord.ReadXml(Server.MapPath("../CDSLDoc/" + fileName));
        StrXmlData = dsSingleConvertedRecord.GetXml();
        CallBy = WhichCallBy;
        DateFrom = "1900-01-01";
        DateTo = "1900-01-01";
        Company = string.Empty;

        DataSet dsData = GetRecords();

        return dsData;
    }

    /// <summary>
    /// Does nothing if the file is not in CDSLDoc. Otherwise it submits the file and moves it to
    /// CDSLLog only when the first result row's Result is exactly "Record Saved".
    /// </summary>
    protected void CDSLRecord_DataSave_FilesBackup(string SelfFileName, string aplictn_CompID, string EntryProfileType)
    {
        if (File.Exists(Server.MapPath("../CDSLDoc/" + SelfFileName)))
        {
            DataSet dsFirstData = AddVerifyData("AddVerify_Main", SelfFileName);
            string ResultSave = null;
            if ((dsFirstData.Tables.Count > 0) && (dsFirstData.Tables[0].Rows.Count > 0))
            {
                ResultSave = dsFirstData.Tables[0].Rows[0]["Result"].ToString();
            }
            if (ResultSave == "Record Saved")
            {
                // File.Move throws if the destination already exists, so an older log copy with
                // the same name is deleted first.
                if (File.Exists(Server.MapPath("../CDSLLog/" + SelfFileName)))
                {
                    File.Delete(Server.MapPath("../CDSLLog/" + SelfFileName));
                }
                File.Move(Server.MapPath("../CDSLDoc/" + SelfFileName), Server.MapPath("../CDSLLog/" + SelfFileName));
            }
            dsFirstData.Dispose();
        }
    }


    #endregion

    /// <summary>
    /// The hidden field holds "AppID~CompID~Type". For example, "123~7~M" gives the report title
    /// key "7_123" and the search identifier "123_7_M_". Type "FP" instead searches for "123_7"
    /// with no suffix.
    /// </summary>
    protected void btnPDF_Click(object sender, EventArgs e)
    {
        if (hdn_PDFDetail != null)
        {
            string fileIdentifier = "";
            string CompApplID = hdn_PDFDetail.Value.Split('~')[1] + "_" + hdn_PDFDetail.Value.Split('~')[0];
            
            if (hdn_PDFDetail.Value.Split('~')[2] != "FP")
            {
                fileIdentifier = hdn_PDFDetail.Value.Split('~')[0] + "_" + hdn_PDFDetail.Value.Split('~')[1] + "_" + hdn_PDFDetail.Value.Split('~')[2] + "_";
            }
            else
            {
                fileIdentifier = hdn_PDFDetail.Value.Split('~')[0] + "_" + hdn_PDFDetail.Value.Split('~')[1];
            }

            string pdfFileName = GetXmlFileName("Find", fileIdentifier);
            // If no file matches, no response is written and the page posts back normally.
            if (pdfFileName != "")
            {
                Print_VerifyPDFDetail(pdfFileName, CompApplID);
            }

        }
    }

    protected void Print_VerifyPDFDetail(string pdfFileName, string CompApplID)
    {
        string DBConnectionDefault = ConfigurationManager.AppSettings["DBConnectionDefault"];
        // The default connection setting is split on ';', and the text after '=' in each part is
        // used. Parts 2, 3, 0 and 1 are passed as the report's user, password, server and
        // database, so the setting must list its parts in that order.
        string[] ConnectionParts = DBConnectionDefault.Split(';');

        string ReportFilePath = System.Web.HttpContext.Current.Server.MapPath("..\\BL\\DPAccount_Detail.rpt");
        DataSet ds = AddVerifyData("VerifyPDF", pdfFileName);
        // The report is exported only when the procedure returns at least one row. Otherwise
        // nothing is written to the response.
        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            using (ReportDocument dReportDocument = new ReportDocument())
            {

                dReportDocument.Load(ReportFilePath);
                dReportDocument.SetDataSource(ds.Tables[0]);
                dReportDocument.SetDatabaseLogon(ConnectionParts[2].Substring(ConnectionParts[2].IndexOf('=') + 1).Trim(), ConnectionParts[3].Substring(ConnectionParts[3].IndexOf('=') + 1).Trim(), ConnectionParts[0].Substring(ConnectionParts[0].IndexOf('=') + 1).Trim(), ConnectionParts[1].Substring(ConnectionParts[1].IndexOf('=') + 1).Trim(), false);
                dReportDocument.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;

                string EntryProfileType = string.Empty;
                // The title label is chosen by checking "_C_", then "_F_", then "_M_", and
                // Provisional is used when none of them appear.
                if (pdfFileName.Contains("_C_"))
                {
                    EntryProfileType = " For Checker ";
                }
                else if (pdfFileName.Contains("_F_"))
                {
                    EntryProfileType = " For Final ";
                }
                else if (pdfFileName.Contains("_M_"))
                {
                    EntryProfileType = " For Maker ";
                }
                else
                {
                    EntryProfileType = " For Provisional ";
                }
                // Passing true sends the PDF as a download named, for example, "DP Account Detail
                // For Maker  7_123".
                dReportDocument.ExportToHttpResponse(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, System.Web.HttpContext.Current.Response, true, "DP Account Detail" + EntryProfileType + " " + CompApplID);
            }
        }
        ds.Dispose();
    }
}
