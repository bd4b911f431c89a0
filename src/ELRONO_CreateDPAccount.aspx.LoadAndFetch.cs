/*
 * Fills the nominee and guardian location combo boxes, fetches CDSL registration records through a
 * stored procedure, and builds one grid table that merges those records with draft XML files saved
 * on disk. Page_Load returns early without a session user; on first load it sets the date
 * controls, the AJAX suggestion lists and the combos. On every request it binds GridEntryRecord
 * from FetchData, but only when the hidden paging fields are set. MergedClientDetailForEdit calls
 * FetchData and merges the saved XML files for the current _EntryProfileType into one combined
 * file. It lays both sources into one table, where a draft row replaces a database row with the
 * same KRAAplicatnNo. The methods share oDBEngine, oAspxHelper and the page's filter and paging
 * fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Web.UI.HtmlControls;
using BusinessLogicLayer;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxEditors;
using System.IO;


public partial class ELRONO_CreateDPAccount : System.Web.UI.Page
{
    #region City Binding

    private void BindCity()
    {
        oAspxHelper = new AspxHelper();

        DataTable dtCity;

        // One city table read feeds all three city combo boxes, so each gets the same items in the
        // same order.
        dtCity = oDBEngine.GetDataTable("tbl_master_city", "city_name,city_id", null);

        oAspxHelper.Bind_Combo(ComboNomineeCity, dtCity, "city_name", "city_id", 0);
        oAspxHelper.Bind_Combo(ComboGurdianCity, dtCity, "city_name", "city_id", 0);
        oAspxHelper.Bind_Combo(ComboNomGurdianCity, dtCity, "city_name", "city_id", 0);

    }

    #endregion

    #region State Binding

    private void BindState()
    {
        oAspxHelper = new AspxHelper();

        DataTable dtState;

        dtState = oDBEngine.GetDataTable("tbl_master_state", "state,id", null);

        // State binding passes the text "West Bengal" as the last argument, where the city and
        // country binders pass 0.
        oAspxHelper.Bind_Combo(ComboNomineeState, dtState, "state", "id", "West Bengal");
        oAspxHelper.Bind_Combo(ComboGurdianState, dtState, "state", "id", "West Bengal");
        oAspxHelper.Bind_Combo(ComboNomGurdianState, dtState, "state", "id", "West Bengal");

    }

    #endregion

    #region Country Binding

    private void BindCountry()
    {
        oAspxHelper = new AspxHelper();

        DataTable dtCountry;

        // Country rows are read once and bound to the same three groups of combo boxes as city and
        // state.
        dtCountry = oDBEngine.GetDataTable("tbl_master_country", "cou_country,cou_id", null);

        oAspxHelper.Bind_Combo(ComboNomineeCountry, dtCountry, "cou_country", "cou_id", 0);
        oAspxHelper.Bind_Combo(ComboGurdianCountry, dtCountry, "cou_country", "cou_id", 0);
        oAspxHelper.Bind_Combo(ComboNomGurdianCountry, dtCountry, "cou_country", "cou_id", 0);

    }

    #endregion

    #region Bind Grid

    private DataSet FetchData()
    {
        // Each entry is one stored-procedure parameter packed as
        // "name|dbtype|size|value|direction". Size 0 is used for DateTime and Int, and the array
        // length of 18 must match the number of entries filled below.
        string[] paramValues = new string[18];

        paramValues[0] = "FetchType" + "|" + GenericStoreProcedure.ParamDBType.AnsiString + "|10|" + EntryType + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[1] = "User" + "|" + GenericStoreProcedure.ParamDBType.AnsiString + "|10|" + _UserID + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[2] = "Company" + "|" + GenericStoreProcedure.ParamDBType.AnsiString + "|15|" + CompanyID + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[3] = "Fname" + "|" + GenericStoreProcedure.ParamDBType.AnsiString + "|30|" + FName + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[4] = "Mname" + "|" + GenericStoreProcedure.ParamDBType.AnsiString + "|30|" + MName + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[5] = "Lname" + "|" + GenericStoreProcedure.ParamDBType.AnsiString + "|30|" + LName + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[6] = "AplicatnNo" + "|" + GenericStoreProcedure.ParamDBType.AnsiString + "|16|" + AplicatnNo + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[7] = "FormNo" + "|" + GenericStoreProcedure.ParamDBType.AnsiString + "|16|" + FormNo + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[8] = "AplicatnDt" + "|" + GenericStoreProcedure.ParamDBType.DateTime + "|0|" + AplicatnDate + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[9] = "PanNo" + "|" + GenericStoreProcedure.ParamDBType.AnsiString + "|20|" + PanNo + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[10] = "DOB" + "|" + GenericStoreProcedure.ParamDBType.DateTime + "|0|" + DOB + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[11] = "EmlID" + "|" + GenericStoreProcedure.ParamDBType.AnsiString + "|100|" + EmailID + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[12] = "ClntType" + "|" + GenericStoreProcedure.ParamDBType.AnsiString + "|15|" + ClientType + "|" + GenericStoreProcedure.ParamType.Input;
        // CreatedateTime is not taken from the page; it is the current date from oDBEngine at the
        // time of the call.
        paramValues[13] = "CreatedateTime" + "|" + GenericStoreProcedure.ParamDBType.DateTime + "|0|" + oDBEngine.GetDate() + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[14] = "PageSize" + "|" + GenericStoreProcedure.ParamDBType.Int + "|0|" + PageSize.ToString() + "|" + GenericStoreProcedure.ParamType.Input;
        paramValues[15] = "PageNumber" + "|" + GenericStoreProcedure.ParamDBType.Int + "|0|" + PageNumber.ToString() + "|" + GenericStoreProcedure.ParamType.Input;
        // Only the date part of the record range controls is sent, so a range from today to today
        // covers one whole day.
        paramValues[16] = "FromDate" + "|" + GenericStoreProcedure.ParamDBType.DateTime + "|0|" + RecordFrmDt.Date + "|" + GenericStoreProcedure.ParamType.Input; ;
        paramValues[17] = "ToDate" + "|" + GenericStoreProcedure.ParamDBType.DateTime + "|0|" + RecordToDt.Date + "|" + GenericStoreProcedure.ParamType.Input; ;

        DataSet DS;

        oGenericStoreProcedure = new GenericStoreProcedure();
        oGenericMethod = new GenericMethod();
        // All the filter, paging and date-range values above go to "CDSL_Registration_Fetch" in a
        // single call, and the DataSet comes back unchanged.
        DS = oGenericStoreProcedure.Procedure_DataSet(paramValues, "CDSL_Registration_Fetch");

        return DS;
    }

    #endregion

    #region Fetch Data From Database To Edit

    private DataSet MergedClientDetailForEdit()
    {
        oGenericXML = new GenericXML();

        DataSet DS = new DataSet();
        DataSet DS2 = new DataSet();

        // Database rows come first. If the procedure returns no table, DS1 has no tables and only
        // draft rows can fill the grid.
        DataSet DS1 = FetchData();

        if (DS1.Tables.Count > 0)
        {
            // These display columns are added to the fetched table so that database rows and draft
            // rows expose the same names when they are copied into DS.
            DS1.Tables[0].Columns.Add("Name", typeof(string));
            DS1.Tables[0].Columns.Add("RegisteredAddress", typeof(string));
            DS1.Tables[0].Columns.Add("CorrespondenceAddress", typeof(string));
            DS1.Tables[0].Columns.Add("BindWith", typeof(string));

            for (int i = 0; i < DS1.Tables[0].Rows.Count; i++)
            {
                // The parts are joined with single spaces, so an empty middle name leaves two
                // spaces between the first and last names.
                DS1.Tables[0].Rows[i]["Name"] = DS1.Tables[0].Rows[i]["FHlderFName"].ToString() + " " + DS1.Tables[0].Rows[i]["FHlderMName"].ToString() + " " + DS1.Tables[0].Rows[i]["FHlderLName"].ToString();
                // RegisteredAddress is built from the FHlderCAdrs fields and CorrespondenceAddress
                // from the FHlderPAdrs fields.
                DS1.Tables[0].Rows[i]["RegisteredAddress"] = DS1.Tables[0].Rows[i]["FHlderCAdrs1"].ToString() + " " + DS1.Tables[0].Rows[i]["FHlderCAdrs2"].ToString() + " " + DS1.Tables[0].Rows[i]["FHlderCAdrs3"].ToString();
                DS1.Tables[0].Rows[i]["CorrespondenceAddress"] = DS1.Tables[0].Rows[i]["FHlderPAdrs1"].ToString() + " " + DS1.Tables[0].Rows[i]["FHlderPAdrs2"].ToString() + " " + DS1.Tables[0].Rows[i]["FHlderPAdrs3"].ToString();
                // "P" tags the row as coming from the database. The duplicate check further down
                // relies on this tag.
                DS1.Tables[0].Rows[i]["BindWith"] = "P";
            }
        }

        string DestinationPathXML; /*TO MERGE AND GET FINAL XML PATH*/
        DestinationPathXML = Server.MapPath("../CDSLDoc/");
        string CombineXMLFilePath = null;/*FINAL FILENAME*/

        /*MERGING BOTH TEMP FILES WITH FINAL FILES*/
        if (_EntryProfileType == "F" || _EntryProfileType == "P")
        {
            //Start Regarding Merging those file whose ProfileType is F and P
            string[] filesIndividual = Directory.GetFiles(Server.MapPath("../CDSLDoc/"), "CDSLReg_*" + CompanyID + "_F_Saved");
            string[] filesBody = Directory.GetFiles(Server.MapPath("../CDSLDoc/"), "CDSLReg_*" + CompanyID + "_P_Saved");
            // The F matches are copied first and the P matches after them. With CompanyID "C1", a
            // file such as CDSLReg_7C1_F_Saved would be picked up by the first pattern.
            string[] files = new string[filesIndividual.Length + filesBody.Length];
            filesIndividual.CopyTo(files, 0);
            filesBody.CopyTo(files, filesIndividual.Length);
            // The returned path is the only link to the merged file; the File.Exists check below
            // depends on it.
            CombineXMLFilePath = oGenericXML.AppendXMLFiles(DestinationPathXML, files);
            //End Regarding Merging those file whose ProfileType is F and P
            
        }
        else if (_EntryProfileType == "M")
        {
            //Start Regarding Merging those file whose ProfileType is M
            string[] files = Directory.GetFiles(Server.MapPath("../CDSLDoc/"), "CDSLReg_*" + CompanyID + "_M_Saved");
            // Only files saved with the M tag for this company are merged.
            CombineXMLFilePath = oGenericXML.AppendXMLFiles(DestinationPathXML, files);
            //End Regarding Merging those file whose ProfileType is M            
        }
        else if (_EntryProfileType == "C")
        {
            //Start Regarding Merging those file whose ProfileType is C
            string[] files = Directory.GetFiles(Server.MapPath("../CDSLDoc/"), "CDSLReg_*" + CompanyID + "_C_Saved");
            // Only files saved with the C tag for this company are merged.
            CombineXMLFilePath = oGenericXML.AppendXMLFiles(DestinationPathXML, files);
            //End Regarding Merging those file whose ProfileType is C
        }

        /*Checking Previously Existing Final File and Delete the File*/
        string _FilePath = "../CDSLDoc/" + CompanyID + "_Combined_" + _EntryProfileType + "_DBSaved";

        // The previous combined file is removed first, because File.Move throws an IOException
        // when the destination already exists.
        if (System.IO.File.Exists(Server.MapPath(_FilePath)))
        {
            oGenericXML.Discard_XML(_FilePath);
        }

        // When _EntryProfileType is not F, P, M or C, CombineXMLFilePath stays null, File.Exists
        // returns false, and DS2 stays a DataSet with no tables.
        if (File.Exists(CombineXMLFilePath))
        {
            File.Move(CombineXMLFilePath, Server.MapPath(_FilePath));

            XmlDataSource XMLDS = new XmlDataSource();
            XMLDS.DataFile = Server.MapPath(_FilePath);

            #region Update Unique Number

            // Each CDSLReg record gets its 1-based position written into its first child element,
            // so three merged records become 1, 2 and 3. The file is saved after every record is
            // renumbered.
            for (int i = 0; i < XMLDS.GetXmlDocument().SelectNodes("NewDataSet/CDSLReg").Count; i++)
            {
                XmlNode UniqueXMLNode = XMLDS.GetXmlDocument().SelectNodes("NewDataSet/CDSLReg").Item(i);
                int NumberUpdate = i + 1;
                UniqueXMLNode.ChildNodes[0].InnerText = NumberUpdate.ToString();

                XMLDS.Save();
            }

            #endregion

            // The renumbered file is read back, and the code assumes it yields at least one table.
            DS2 = oGenericXML.ReadXml(_FilePath);

            DS2.Tables[0].Columns.Add("Name", typeof(string));
            DS2.Tables[0].Columns.Add("RegisteredAddress", typeof(string));
            DS2.Tables[0].Columns.Add("CorrespondenceAddress", typeof(string));
            DS2.Tables[0].Columns.Add("BindWith", typeof(string));

            for (int i = 0; i < DS2.Tables[0].Rows.Count; i++)
            {
                DS2.Tables[0].Rows[i]["Name"] = DS2.Tables[0].Rows[i]["FHlderFName"].ToString() + " " + DS2.Tables[0].Rows[i]["FHlderMName"].ToString() + " " + DS2.Tables[0].Rows[i]["FHlderLName"].ToString();
                DS2.Tables[0].Rows[i]["RegisteredAddress"] = DS2.Tables[0].Rows[i]["FHlderCAdrs1"].ToString() + " " + DS2.Tables[0].Rows[i]["FHlderCAdrs2"].ToString() + " " + DS2.Tables[0].Rows[i]["FHlderCAdrs3"].ToString();
                DS2.Tables[0].Rows[i]["CorrespondenceAddress"] = DS2.Tables[0].Rows[i]["FHlderPAdrs1"].ToString() + " " + DS2.Tables[0].Rows[i]["FHlderPAdrs2"].ToString() + " " + DS2.Tables[0].Rows[i]["FHlderPAdrs3"].ToString();
                // "X" tags the row as coming from a draft file, so it wins over a "P" row with the
                // same application number.
                DS2.Tables[0].Rows[i]["BindWith"] = "X";
            }
        }

        // The result table has only the grid columns. Its rows are pre-created below and then
        // filled by index from both sources.
        DataTable DT = new DataTable();
        DS.Tables.Add(DT);
        DS.Tables[0].Columns.Add("ClientTypeText", typeof(string));
        DS.Tables[0].Columns.Add("FormNo", typeof(string));
        DS.Tables[0].Columns.Add("KRAAplicatnNo", typeof(string));
        DS.Tables[0].Columns.Add("Name", typeof(string));
        DS.Tables[0].Columns.Add("DOB", typeof(string));
        DS.Tables[0].Columns.Add("RegisteredAddress", typeof(string));
        DS.Tables[0].Columns.Add("CorrespondenceAddress", typeof(string));
        DS.Tables[0].Columns.Add("StatusText", typeof(string));
        DS.Tables[0].Columns.Add("CreatedBy", typeof(string));
        DS.Tables[0].Columns.Add("CreateDateTime", typeof(string));
        DS.Tables[0].Columns.Add("RowID", typeof(string));
        DS.Tables[0].Columns.Add("BindWith", typeof(string));
        DS.Tables[0].Columns.Add("TotalRecord", typeof(string));

        int RowCount = 0;

        // RowCount is the total number of rows from whichever sources returned a table; it is 0
        // when neither did.
        if (DS1.Tables.Count > 0 && DS2.Tables.Count > 0)
        {
            RowCount = DS1.Tables[0].Rows.Count + DS2.Tables[0].Rows.Count;
        }
        else if (DS1.Tables.Count > 0 && DS2.Tables.Count <= 0)
        {
            RowCount = DS1.Tables[0].Rows.Count;
        }
        else if (DS1.Tables.Count <= 0 && DS2.Tables.Count > 0)
        {
            RowCount = DS2.Tables[0].Rows.Count;
        }

        // Blank rows are added first so both copy loops can assign by position. RowID stays unset
        // until the final numbering loop.
        for (int i = 0; i < RowCount; i++)
        {
            DataRow NewRow = DS.Tables[0].NewRow();
            NewRow["ClientTypeText"] = string.Empty;
            NewRow["FormNo"] = string.Empty;
            NewRow["KRAAplicatnNo"] = string.Empty;
            NewRow["Name"] = string.Empty;
            NewRow["DOB"] = string.Empty;
            NewRow["RegisteredAddress"] = string.Empty;
            NewRow["CorrespondenceAddress"] = string.Empty;
            NewRow["StatusText"] = string.Empty;
            NewRow["CreatedBy"] = string.Empty;
            NewRow["CreateDateTime"] = string.Empty;
            NewRow["BindWith"] = string.Empty;
            NewRow["TotalRecord"] = string.Empty;
            DS.Tables[0].Rows.Add(NewRow);
        }

        // inserting the Xml File Table Value on Main Data Table
        int XmlRowIndex = 0;

        if (DS1.Tables.Count > 0)
        {
            for (int i = 0; i < DS1.Tables[0].Rows.Count; i++)
            {
                // Database rows fill slots 0 through DS1 row count minus one, in the order the
                // procedure returned them.
                DS.Tables[0].Rows[i]["ClientTypeText"] = DS1.Tables[0].Rows[i]["ClientTypeText"];
                DS.Tables[0].Rows[i]["FormNo"] = DS1.Tables[0].Rows[i]["FormNo"];
                DS.Tables[0].Rows[i]["KRAAplicatnNo"] = DS1.Tables[0].Rows[i]["KRAAplicatnNo"];
                DS.Tables[0].Rows[i]["Name"] = DS1.Tables[0].Rows[i]["Name"];
                DS.Tables[0].Rows[i]["DOB"] = DS1.Tables[0].Rows[i]["DOB"];
                DS.Tables[0].Rows[i]["RegisteredAddress"] = DS1.Tables[0].Rows[i]["RegisteredAddress"];
                DS.Tables[0].Rows[i]["CorrespondenceAddress"] = DS1.Tables[0].Rows[i]["CorrespondenceAddress"];
                DS.Tables[0].Rows[i]["StatusText"] = DS1.Tables[0].Rows[i]["StatusText"];
                // The grid's CreatedBy column takes its value from the CreateUser field in both
                // sources.
                DS.Tables[0].Rows[i]["CreatedBy"] = DS1.Tables[0].Rows[i]["CreateUser"];
                DS.Tables[0].Rows[i]["CreateDateTime"] = DS1.Tables[0].Rows[i]["CreateDateTime"];
                DS.Tables[0].Rows[i]["BindWith"] = DS1.Tables[0].Rows[i]["BindWith"];

            }
            // Draft rows start right after the last database row.
            XmlRowIndex = DS1.Tables[0].Rows.Count;
        }

        if (DS2.Tables.Count > 0)
        {
            for (int i = 0; i < DS2.Tables[0].Rows.Count; i++)
            {
                // Draft rows go into the slots right after the database rows. XmlRowIndex starts
                // at the database row count and moves forward one slot per draft row. With 3
                // database rows and 2 drafts, the drafts fill rows 3 and 4.
                DS.Tables[0].Rows[XmlRowIndex]["ClientTypeText"] = DS2.Tables[0].Rows[i]["ClientTypeText"];
                // Drafts store the form number as KRAFormNO, while database rows use FormNo; both
                // land in the grid's FormNo column.
                DS.Tables[0].Rows[XmlRowIndex]["FormNo"] = DS2.Tables[0].Rows[i]["KRAFormNO"];
                DS.Tables[0].Rows[XmlRowIndex]["KRAAplicatnNo"] = DS2.Tables[0].Rows[i]["KRAAplicatnNo"];
                DS.Tables[0].Rows[XmlRowIndex]["Name"] = DS2.Tables[0].Rows[i]["Name"];
                DS.Tables[0].Rows[XmlRowIndex]["DOB"] = DS2.Tables[0].Rows[i]["DOB"];
                DS.Tables[0].Rows[XmlRowIndex]["RegisteredAddress"] = DS2.Tables[0].Rows[i]["RegisteredAddress"];
                DS.Tables[0].Rows[XmlRowIndex]["CorrespondenceAddress"] = DS2.Tables[0].Rows[i]["CorrespondenceAddress"];
                DS.Tables[0].Rows[XmlRowIndex]["StatusText"] = DS2.Tables[0].Rows[i]["StatusText"];
                DS.Tables[0].Rows[XmlRowIndex]["CreatedBy"] = DS2.Tables[0].Rows[i]["CreateUser"];
                DS.Tables[0].Rows[XmlRowIndex]["CreateDateTime"] = DS2.Tables[0].Rows[i]["CreateDateTime"];
                DS.Tables[0].Rows[XmlRowIndex]["BindWith"] = DS2.Tables[0].Rows[i]["BindWith"];
                XmlRowIndex = XmlRowIndex + 1;
            }
        }

        // When two rows share a KRAAplicatnNo, the row marked "P" (from the database) is dropped,
        // so the draft-file row ("X") is the one shown. If both rows are "X", or both are "P",
        // both are kept. Rows are removed from the same collection these loops index into, so
        // the index steps back over a removed row.
        for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
        {
            string ApplicationNo = DS.Tables[0].Rows[i]["KRAAplicatnNo"].ToString();

            for (int j = i + 1; j < DS.Tables[0].Rows.Count; j++)
            {
                // KRAAplicatnNo values are compared as strings, so two blank application numbers
                // also count as a match.
                if (ApplicationNo == DS.Tables[0].Rows[j]["KRAAplicatnNo"].ToString())
                {
                    if (DS.Tables[0].Rows[i]["BindWith"].ToString() == "P")
                    {
                        DS.Tables[0].Rows.RemoveAt(i);
                        i--;
                        // Row i is gone, and ApplicationNo belonged to that removed row, so the
                        // inner scan stops. The i-- together with the loop's i++ re-examines the
                        // same index, which now holds the next row.
                        break;
                    }
                    else if (DS.Tables[0].Rows[j]["BindWith"].ToString() == "P")
                    {
                        DS.Tables[0].Rows.RemoveAt(j);
                        // The j-- keeps the inner scan from skipping the row that shifted into
                        // slot j.
                        j--;
                    }
                }
            }
        }

        // Set the RowID value on Main Data Table
        for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
        {
            int RowID = i + 1;
            DS.Tables[0].Rows[i]["RowID"] = RowID.ToString();
            // TotalRecord is the count after duplicates are removed. For example, 5 merged rows
            // with one duplicate pair give RowIDs 1 to 4 and a TotalRecord of "4" on every row.
            DS.Tables[0].Rows[i]["TotalRecord"] = DS.Tables[0].Rows.Count.ToString();
        }

        return DS;
    }

    #endregion

    #region Page Load

    protected void Page_Load(object sender, EventArgs e)
    {
        // With no userid in the session the page only signs off.
        if (System.Web.HttpContext.Current.Session["userid"] == null)
        {

            this.Page.ClientScript.RegisterStartupScript(GetType(), "SignOff", "<script>SignOff();</script>");
            return;
        }
        //To Set The PopUp Height WRT The Current Window Height
        this.Page.ClientScript.RegisterStartupScript(GetType(), "heightL", "<script> Height('350','350');</script>");

        if (!IsPostBack)
        {
            // FormDt, RecordFrmDt, RecordToDt and RBIaprvDt start at the database's current date,
            // while ToDt and MaturityDt start at 1 January 1900.
            FormDt.Date = oDBEngine.GetDate();
            ToDt.Date = new DateTime(1900, 1, 1);

            RecordFrmDt.Date = oDBEngine.GetDate();
            RecordToDt.Date = oDBEngine.GetDate();

            MaturityDt.Date = new DateTime(1900, 1, 1);
            RBIaprvDt.Date = oDBEngine.GetDate();

            // Single quotes are doubled because CompanyID is placed inside quoted SQL text in the
            // list filters below.
            string SafeCompanyID = (CompanyID ?? string.Empty).Replace("'", "''");

            // Suggests up to 10 distinct KYC application numbers for this company that are not yet
            // in Trans_CDSLOfflineAccount. The value field joins the application number and the
            // document number with "!".
            BindAjaxList("Master_KYCMain where KYCMain_CompanyID='" + SafeCompanyID + @"' and KYCMain_ApplicationNumber not in (select CdslOfflineAccount_ApplicationNumber from Trans_CDSLOfflineAccount) and (KYCMain_ApplicationNumber Like '%RequestLetter%')", "distinct top 10 ltrim(rtrim(KYCMain_ApplicationNumber)) as ApplicatnNo,Ltrim(Rtrim(KYCMain_ApplicationNumber))+'!'+Ltrim(Rtrim(KYCMain_DocNo)),KYCMain_ApplicationNumber", "", "", "", TxtApliNo); //Ajax List
            BindAjaxList("Master_KYCMain where KYCMain_CompanyID='" + SafeCompanyID + @"' and ISNULL( KYCMain_PAN,'')<> '' and (KYCMain_PAN Like '%RequestLetter%')", "distinct top 10 ltrim(rtrim(KYCMain_PAN)) as PanNo,Ltrim(Rtrim(KYCMain_PAN))", "", "", "", TxtPanCrdNo); //Ajax List
            BindAjaxList("Master_KYCMain where KYCMain_CompanyID='" + SafeCompanyID + @"' and ISNULL( KYCMain_EmailID,'')<> '' and (KYCMain_EmailID Like '%RequestLetter%')", "distinct top 10 ltrim(rtrim(KYCMain_EmailID)) as EmailID,Ltrim(Rtrim(KYCMain_EmailID))", "", "", "", TxtEmlID); //Ajax List
            BindPanExempt();
            // Only BOIDs that start with "220" are listed. Each entry is shown as "name[BOID]",
            // with "NOName" used when the holder name is null.
            BindAjaxList("Master_CdslClients where CdslClients_BOID like '220%' and (CdslClients_BOID Like '%RequestLetter%' or CdslClients_FirstHolderName Like '%RequestLetter%')", "distinct top 10 Ltrim(RTrim(isnull(CdslClients_FirstHolderName,'NOName')))+'['+Ltrim(Rtrim(CdslClients_BOID))+']' as POAID,Ltrim(Rtrim(CdslClients_BOID)),Ltrim(Rtrim(CdslClients_FirstHolderName))", "", "", "", TxtPoaId); //Ajax List

            BindCity();
            BindState();
            BindCountry();

            // The value field joins the static-data ID, cast to at most 10 characters, and the
            // type code with "~".
            BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='BO Product Code'", "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtProductType); //Ajax List
            // _UserID is set here only on the first load. FetchData sends it as the User
            // parameter.
            _UserID = Session["UserID"].ToString();
            this.Page.ClientScript.RegisterStartupScript(GetType(), "PageLoadFunction", "<script>PageLoad();</script>");
        }

        // An empty paging field counts as 0 and skips binding; non-numeric text makes
        // Convert.ToInt32 throw a FormatException.
        if (hdn_GridBindOrNotBind.Value != "False")
        {
            PageSize = Hdn_PageSize.Value != "" ? Convert.ToInt32(Hdn_PageSize.Value) : 0;
            PageNumber = Hdn_PageNumber.Value != "" ? Convert.ToInt32(Hdn_PageNumber.Value) : 0;

            if (PageSize != 0 && PageNumber != 0)
            {
                oAspxHelper = new AspxHelper();
                // Only FetchData's database rows go to the grid here; the XML drafts are merged
                // only by MergedClientDetailForEdit.
                oAspxHelper.BindGrid(GridEntryRecord, FetchData());
            }
        }

        // The profile type is read from session on every request after the grid binding.
        // MergedClientDetailForEdit uses it to choose which saved XML files to merge, and a
        // missing session value makes ToString throw.
        _EntryProfileType = Session["EntryProfileType"].ToString();
    }

    #endregion
}
