/*
 * Handles two DevExpress callbacks on the DP account page. The first saves or restores the nominee
 * guardian's name and address fields in the registration XML at CDSLXMLPath. The second drives the
 * entry grid: search, paging, the edit listing, loading unsaved drafts and deleting a draft. Each
 * callback receives a "~"-separated parameter whose first part is the command, and answers the
 * browser through JSProperties flags. Page-level values such as EntryType, PageNumber, the search
 * filters and CDSLXMLPath are set by one command and read by later ones. For example,
 * SearchByNavigation picks its data source from the EntryType that BindSearch or BindForEdit left
 * behind, and DeleteRecord reads the file that BindForEditUnSaved pointed CDSLXMLPath at.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using System.Globalization;

public partial class ELRONO_CreateDPAccount : System.Web.UI.Page
{
    /// <summary>
    /// Built for each page instance from the "DBConnectionDefault" app setting; here it only
    /// supplies GetDate values used as default dates.
    /// </summary>
    DBEngine oDBEngine = new DBEngine(System.Configuration.ConfigurationManager.AppSettings["DBConnectionDefault"]);

    protected void CbpNomGurdianNameAdrs_Callback(object source, CallbackEventArgsBase e)
    {
        oGenericXML = new GenericXML();
        // Both flags are cleared first, so the client sees only the flag set by this callback and
        // not one left from an earlier round trip.
        CbpNomGurdianNameAdrs.JSProperties["cpSaveNomGurdianNameAdrs"] = null;
        CbpNomGurdianNameAdrs.JSProperties["cpNomGurdianNameAdrsUnSaved"] = null;
        string[] CallBackval = e.Parameter.Split('~');
        string Command = CallBackval[0];
        if (Command == "SaveNomGurdianNameAdrs")
        {
            // XMLType and XMLVal are matched by position, so the nth name is written with the nth
            // value; adding a field means inserting into both arrays at the same index.
            string[] XMLType = 
                    {
                        "SkipNomGurdian" , "NomGurdianTitle" , "NomGurdianFName" , "NomGurdianMName" , "NomGurdianLName",
                        "NomGurdianSufx" , "NomGurdianFatherName" , "NomGurdianDOB" , "NomGurdianAdrs1" , "NomGurdianAdrs2" ,
                        "NomGurdianAdrs3" , "NomGurdianCity" , "NomGurdianPin" , "NomGurdianState" , "NomGurdianCountry",
                        "NomGurdianTelOfc" , "NomGurdianTelRes" , "NomGurdianFaxNo" , "NomGurdianMobileNo" , "NomGurdianEmailID",
                        "NomGurdianPanNo" , "NomGurdianUID" , "NomGurdianITCircle" , "NomGurdianNameAdrs"
                    };
            // The date of birth is stored as "MM-dd-yyyy", and the final "T" marks the section as
            // saved; the NomGurdianNameAdrsUnSaved branch reads that marker back.
            string[] XMLVal = 
                    {
                        CbSkip6.Value.ToString() , TxtTitl6.Text.Trim() , TxtFName5.Text.Trim() , TxtMName5.Text.Trim() , TxtLName5.Text.Trim() , 
                        TxtSufx6.Text.Trim() , TxtFthrName5.Text.Trim() , dobDt3.Date.ToString("MM-dd-yyyy") , TxtNomGurdianAdrs1.Text.Trim() , TxtNomGurdianAdrs2.Text.Trim() , 
                        TxtNomGurdianAdrs3.Text.Trim() , ComboNomGurdianCity.Value.ToString() , TxtNomGurdianPin.Text.Trim() , ComboNomGurdianState.Value.ToString() , ComboNomGurdianCountry.Value.ToString(),
                        TxtTelOfc3.Text.Trim() , TxtTelRes3.Text.Trim() , TxtFaxNo3.Text.Trim() , TxtMobileNo3.Text.Trim() , TxtEmailID3.Text.Trim(), 
                        TxtPan5.Text.Trim() , TxtUIN6.Text.Trim() , TxtDistrict6.Text.Trim() , "T"
                    };
            oGenericXML.Update_XML(CDSLXMLPath, XMLType, XMLVal, "CDSLReg");

            CbpNomGurdianNameAdrs.JSProperties["cpSaveNomGurdianNameAdrs"] = "T";
        }
        if (Command == "NomGurdianNameAdrsUnSaved")
        {
            DataSet dsGen = oGenericXML.ReadXml(CDSLXMLPath);
            // The checkbox is only ever set to checked here; any stored value other than "True"
            // leaves it in its current state.
            if (dsGen.Tables[0].Rows[0]["SkipNomGurdian"].ToString() == "True")
            {
                CbSkip6.Checked = true;
            }
            // Every value is read from the first row of the first table, so the registration XML
            // is expected to hold a single record.
            TxtTitl6.Text = dsGen.Tables[0].Rows[0]["NomGurdianTitle"].ToString();
            TxtFName5.Text = dsGen.Tables[0].Rows[0]["NomGurdianFName"].ToString();
            TxtMName5.Text = dsGen.Tables[0].Rows[0]["NomGurdianMName"].ToString();
            TxtLName5.Text = dsGen.Tables[0].Rows[0]["NomGurdianLName"].ToString();
            TxtSufx6.Text = dsGen.Tables[0].Rows[0]["NomGurdianSufx"].ToString();
            TxtFthrName5.Text = dsGen.Tables[0].Rows[0]["NomGurdianFatherName"].ToString();
            TxtNomGurdianAdrs1.Text = dsGen.Tables[0].Rows[0]["NomGurdianAdrs1"].ToString();
            TxtNomGurdianAdrs2.Text = dsGen.Tables[0].Rows[0]["NomGurdianAdrs2"].ToString();
            TxtNomGurdianAdrs3.Text = dsGen.Tables[0].Rows[0]["NomGurdianAdrs3"].ToString();
            ComboNomGurdianCity.Value = dsGen.Tables[0].Rows[0]["NomGurdianCity"].ToString();
            TxtNomGurdianPin.Text = dsGen.Tables[0].Rows[0]["NomGurdianPin"].ToString();
            // State and country are assigned only when non-empty, so a blank stored value keeps
            // the combo's current selection, while city is always overwritten.
            if (dsGen.Tables[0].Rows[0]["NomGurdianState"].ToString() != "")
                ComboNomGurdianState.Value = dsGen.Tables[0].Rows[0]["NomGurdianState"].ToString();
            if (dsGen.Tables[0].Rows[0]["NomGurdianCountry"].ToString() != "")
                ComboNomGurdianCountry.Value = dsGen.Tables[0].Rows[0]["NomGurdianCountry"].ToString();
            TxtTelOfc3.Text = dsGen.Tables[0].Rows[0]["NomGurdianTelOfc"].ToString();
            TxtTelRes3.Text = dsGen.Tables[0].Rows[0]["NomGurdianTelRes"].ToString();
            TxtFaxNo3.Text = dsGen.Tables[0].Rows[0]["NomGurdianFaxNo"].ToString();
            TxtMobileNo3.Text = dsGen.Tables[0].Rows[0]["NomGurdianMobileNo"].ToString();
            TxtEmailID3.Text = dsGen.Tables[0].Rows[0]["NomGurdianEmailID"].ToString();
            TxtPan5.Text = dsGen.Tables[0].Rows[0]["NomGurdianPanNo"].ToString();
            TxtUIN6.Text = dsGen.Tables[0].Rows[0]["NomGurdianUID"].ToString();
            TxtDistrict6.Text = dsGen.Tables[0].Rows[0]["NomGurdianITCircle"].ToString();


            // An empty stored date falls back to the server date from oDBEngine. Otherwise the
            // "MM-dd-yyyy" text written on save is parsed with the invariant culture, so
            // "03-15-1990" reads back as 15 March 1990 whatever the server culture is.
            if (dsGen.Tables[0].Rows[0]["NomGurdianDOB"].ToString() == "")
            {
                dobDt3.Date = oDBEngine.GetDate();
            }
            else
            {
                dobDt3.Date = Convert.ToDateTime(dsGen.Tables[0].Rows[0]["NomGurdianDOB"], CultureInfo.InvariantCulture);
            }

            // The client gets cpSaveNomGurdianNameAdrs when the "T" marker from a save is present,
            // and cpNomGurdianNameAdrsUnSaved in every other case.
            if (dsGen.Tables[0].Rows[0]["NomGurdianNameAdrs"].ToString() == "T")
            {
                CbpNomGurdianNameAdrs.JSProperties["cpSaveNomGurdianNameAdrs"] = "T";
            }
            else
            {
                CbpNomGurdianNameAdrs.JSProperties["cpNomGurdianNameAdrsUnSaved"] = "T";
            }
        }
    }

    protected void GridEntryRecord_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
    {
        oGenericXML = new GenericXML();
        int TotalRecord = 0;
        int TotalPage = 0;
        // PageSize is reset to 10 on every grid callback, and this value is sent to the client in
        // cpSetGlobalFields.
        PageSize = 10;
        string Parameters = e.Parameters;
        string[] ValArray = Parameters.Split('~');
        String Command = ValArray[0];
        // BindSearch expects at least ten "~" parts: command, first, middle and last name, client
        // type, "applicationNo!formNo", an application-date marker, PAN, a DOB marker and email.
        if (Command == "BindSearch")
        {
            PageNumber = 1;
            FName = ValArray[1];
            MName = ValArray[2];
            LName = ValArray[3];
            // A client type of "0" is stored as an empty string.
            if (ValArray[4] == "0")
            {
                ClientType = "";
            }
            else
            {
                ClientType = ValArray[4];
            }
            // The fifth part is split on '!' into application number and form number; an empty
            // part leaves both values as they were.
            if (ValArray[5] != "")
            {
                AplicatnNo = ValArray[5].Split('!')[0];
                FormNo = ValArray[5].Split('!')[1];
            }
            // The parameter only says whether a date was chosen; the date itself is taken from the
            // ApliDt editor, and the literal string "null" falls back to 1 January 1900.
            if (ValArray[6] != "null")
            {
                AplicatnDate = ApliDt.Date;
            }
            else
            {
                AplicatnDate = Convert.ToDateTime("01-01-1900");
            }
            PanNo = ValArray[7];
            // DOB follows the same rule as the application date, reading DOBDt when the marker is
            // not "null".
            if (ValArray[8] != "null")
            {
                DOB = DOBDt.Date;
            }
            else
            {
                DOB = Convert.ToDateTime("01-01-1900");
            }
            EmailID = ValArray[9];
            // EntryType "Add" makes later SearchByNavigation calls page through FetchData results.
            EntryType = "Add";
            DataSet dsGen = FetchData();


            if (dsGen.Tables.Count > 0)
            {
                if (dsGen.Tables[0].Rows.Count > 0)
                {
                    oAspxHelper = new AspxHelper();
                    oAspxHelper.BindGrid(GridEntryRecord, dsGen);
                    #region
                    // The total record count is read from the first row's TotalRecord column, so
                    // each row is expected to carry the full count.
                    TotalRecord = Convert.ToInt32(dsGen.Tables[0].Rows[0]["TotalRecord"].ToString());
                    // The page count rounds up. With P_PageSize 10, 25 records give 25/10 = 2
                    // remainder 5, so 3 pages, while 20 records give exactly 2.
                    TotalPage = (TotalRecord % P_PageSize == 0) ? TotalRecord / P_PageSize : TotalRecord / P_PageSize + 1;
                    // cpRefreshNavPanel has the form flag~pagingFrom~totalPages~totalRecords; a
                    // fresh search always starts from "ShowBtnClick" and position 1.
                    GridEntryRecord.JSProperties["cpRefreshNavPanel"] = "ShowBtnClick~1~" + TotalPage.ToString() + "~" + TotalRecord.ToString();
                    GridEntryRecord.JSProperties["cpSetGlobalFields"] = PageSize.ToString() + '~' + PageNumber.ToString();
                    #endregion
                }
            }
        }
        if (Command == "SearchByNavigation")
        {
            oAspxHelper = new AspxHelper();
            string PagingFrom = string.Empty;
            string NavigationFlag = string.Empty;
            int PageNbr = 0;
            PagingFrom = ValArray[1];
            NavigationFlag = ValArray[2];
            // RightNav moves the base ten pages forward and LeftNav ten back, while PageNav jumps
            // to the given page. From "11", RightNav gives 21 and LeftNav gives 1; an unknown flag
            // leaves page 0.
            if (NavigationFlag == "RightNav")
            {
                PageNbr = Convert.ToInt32(PagingFrom) + 10;
            }
            if (NavigationFlag == "LeftNav")
            {
                PageNbr = Convert.ToInt32(PagingFrom) - 10;
            }
            if (NavigationFlag == "PageNav")
            {
                PageNbr = Convert.ToInt32(PagingFrom);
            }
            DataSet dsGen = new DataSet();
            PageNumber = PageNbr;
            // Only "Add" and "Edit" pick a data source. Any other EntryType, including "AddEdit"
            // set by BindForEditUnSaved, leaves the DataSet empty, so the grid is not rebound.
            if (EntryType == "Add")
            {
                dsGen = FetchData();
            }
            else if (EntryType == "Edit")
            {
                dsGen = MergedClientDetailForEdit();
            }
            if (dsGen.Tables.Count > 0)
            {
                if (dsGen.Tables[0].Rows.Count > 0)
                {
                    #region
                    TotalRecord = Convert.ToInt32(dsGen.Tables[0].Rows[0]["TotalRecord"].ToString());
                    TotalPage = (TotalRecord % P_PageSize == 0) ? TotalRecord / P_PageSize : TotalRecord / P_PageSize + 1;
                    oAspxHelper = new AspxHelper();
                    oAspxHelper.BindGrid(GridEntryRecord, dsGen);
                    GridEntryRecord.JSProperties["cpRefreshNavPanel"] = NavigationFlag + '~' + PagingFrom + '~' + TotalPage.ToString() + '~' + TotalRecord.ToString();
                    GridEntryRecord.JSProperties["cpSetGlobalFields"] = PageSize.ToString() + '~' + PageNumber.ToString();
                    #endregion
                }
            }
        }
        // Clears all search filters, sets both dates to the server date and restarts at page 1
        // before loading the edit listing.
        if (Command == "BindForEdit")
        {
            oAspxHelper = new AspxHelper();
            EntryType = "Edit";
            FName = "";
            MName = "";
            LName = "";
            ClientType = "";
            AplicatnNo = "";
            FormNo = "";
            AplicatnDate = oDBEngine.GetDate();
            PanNo = "";
            DOB = oDBEngine.GetDate();
            EmailID = "";
            PageNumber = 1;
            PageSize = 10;

            DataSet dsGen = MergedClientDetailForEdit();

            if (dsGen.Tables.Count > 0)
            {
                if (dsGen.Tables[0].Rows.Count > 0)
                {
                    #region
                    TotalRecord = Convert.ToInt32(dsGen.Tables[0].Rows[0]["TotalRecord"].ToString());
                    TotalPage = (TotalRecord % P_PageSize == 0) ? TotalRecord / P_PageSize : TotalRecord / P_PageSize + 1;
                    oAspxHelper.BindGrid(GridEntryRecord, dsGen);
                    GridEntryRecord.JSProperties["cpRefreshNavPanel"] = "ShowBtnClick~1~" + TotalPage.ToString() + '~' + TotalRecord.ToString();
                    #endregion
                }
                else
                {
                    // Both empty-result paths bind the grid through the single-argument overload
                    // so it shows no rows; cpSetGlobalFields is still sent below.
                    oAspxHelper.BindGrid(GridEntryRecord);
                }
            }
            else
            {
                oAspxHelper.BindGrid(GridEntryRecord);
            }
            GridEntryRecord.JSProperties["cpSetGlobalFields"] = PageSize.ToString() + '~' + PageNumber.ToString();
        }
        if (Command == "BindForEditUnSaved")
        {
            oAspxHelper = new AspxHelper();
            GridEntryRecord.JSProperties["cpNoFileFound"] = null;
            string XMLFilePath = Server.MapPath("../CDSLDoc/");
            string outPath = null;
            // Drafts are files in CDSLDoc named
            // "CDSLReg_<applicationNo>_<CompanyID>_<type>_Inserting". Profile types F and P share
            // one list, so each one loads the drafts of both, with the F files first.
            if (_EntryProfileType == "F" || _EntryProfileType == "P")
            {
                string[] fileEntriesF = Directory.GetFiles(Server.MapPath("../CDSLDoc/"), "CDSLReg_*" + CompanyID + "_F_Inserting");
                string[] fileEntriesP = Directory.GetFiles(Server.MapPath("../CDSLDoc/"), "CDSLReg_*" + CompanyID + "_P_Inserting");

                string[] fileEntries = new string[fileEntriesF.Length + fileEntriesP.Length];
                fileEntriesF.CopyTo(fileEntries, 0);
                fileEntriesP.CopyTo(fileEntries, fileEntriesF.Length);

                outPath = oGenericXML.AppendXMLFiles(XMLFilePath, fileEntries);
            }
            else if (_EntryProfileType == "M")
            {
                string[] fileEntries = Directory.GetFiles(Server.MapPath("../CDSLDoc/"), "CDSLReg_*" + CompanyID + "_M_Inserting");
                outPath = oGenericXML.AppendXMLFiles(XMLFilePath, fileEntries);
            }
            else if (_EntryProfileType == "C")
            {
                string[] fileEntries = Directory.GetFiles(Server.MapPath("../CDSLDoc/"), "CDSLReg_*" + CompanyID + "_C_Inserting");
                outPath = oGenericXML.AppendXMLFiles(XMLFilePath, fileEntries);
            }
            // The merged drafts end up at one combined path for each company and profile type.
            string FilePath = "../CDSLDoc/" + CompanyID + "_Combined_" + _EntryProfileType;

            // Any earlier combined file is handed to Discard_XML first, because File.Move throws
            // when the destination already exists.
            if (File.Exists(Server.MapPath(FilePath)))
            {
                oGenericXML.Discard_XML(FilePath);
            }
            // File.Exists returns false for a null path, so a profile type outside F, P, M and C
            // ends in the no-file branch.
            if (File.Exists(outPath))
            {

                File.Move(outPath, Server.MapPath(FilePath));

                #region "Renumbering"
                XmlDataSource xmlDS = new XmlDataSource();
                xmlDS.DataFile = Server.MapPath(FilePath);
                // The first child of every CDSLReg element is renumbered from 1, so three merged
                // drafts get 1, 2 and 3 whatever numbers their separate files held. The document
                // is saved after each node.
                for (int i = 0; i < xmlDS.GetXmlDocument().SelectNodes("NewDataSet/CDSLReg").Count; i++)
                {
                    XmlNode node = xmlDS.GetXmlDocument().SelectNodes("NewDataSet/CDSLReg").Item(i);
                    int j = i + 1;
                    node.ChildNodes[0].InnerText = j.ToString();
                    xmlDS.Save();
                }
                #endregion

                DataSet dsGen = oGenericXML.ReadXml(FilePath);
                // Three display columns are added for the grid. Name joins first, middle and last
                // name with single spaces, so an empty middle name leaves two spaces.
                dsGen.Tables[0].Columns.Add("Name", typeof(string));
                dsGen.Tables[0].Columns.Add("RegisteredAddress", typeof(string));
                dsGen.Tables[0].Columns.Add("CorrespondenceAddress", typeof(string));
                for (int i = 0; i < dsGen.Tables[0].Rows.Count; i++)
                {
                    dsGen.Tables[0].Rows[i]["Name"] = dsGen.Tables[0].Rows[i]["FHlderFName"].ToString() + " " + dsGen.Tables[0].Rows[i]["FHlderMName"].ToString() + " " + dsGen.Tables[0].Rows[i]["FHlderLName"].ToString();
                    // RegisteredAddress is built from the FHlderC fields and CorrespondenceAddress
                    // from the FHlderP fields, in the form "a1 a2 a3,city-pin,state,country".
                    dsGen.Tables[0].Rows[i]["RegisteredAddress"] = dsGen.Tables[0].Rows[i]["FHlderCAdrs1"].ToString() + " " + dsGen.Tables[0].Rows[i]["FHlderCAdrs2"].ToString() + " "
                                                                 + dsGen.Tables[0].Rows[i]["FHlderCAdrs3"].ToString() + "," + dsGen.Tables[0].Rows[i]["FHlderCCityText"].ToString() + "-" + dsGen.Tables[0].Rows[i]["FHlderCPin"].ToString() + ","
                                                                 + dsGen.Tables[0].Rows[i]["FHlderCStateText"].ToString() + "," + dsGen.Tables[0].Rows[i]["FHlderCCountryText"].ToString();
                    dsGen.Tables[0].Rows[i]["CorrespondenceAddress"] = dsGen.Tables[0].Rows[i]["FHlderPAdrs1"].ToString() + " " + dsGen.Tables[0].Rows[i]["FHlderPAdrs2"].ToString() + " "
                                                                 + dsGen.Tables[0].Rows[i]["FHlderPAdrs3"].ToString() + "," + dsGen.Tables[0].Rows[i]["FHlderPCityText"].ToString() + "-" + dsGen.Tables[0].Rows[i]["FHlderPPin"].ToString() + ","
                                                                 + dsGen.Tables[0].Rows[i]["FHlderPStateText"].ToString() + "," + dsGen.Tables[0].Rows[i]["FHlderPCountryText"].ToString();
                }
                oAspxHelper.BindGrid(GridEntryRecord, dsGen);
                // From now on, grid callbacks and DeleteRecord work against the combined file
                // instead of a single draft.
                EntryType = "AddEdit";
                CDSLXMLPath = FilePath;
            }
            else
            {
                oAspxHelper.BindGrid(GridEntryRecord);
                GridEntryRecord.JSProperties["cpNoFileFound"] = "T";
            }
            GridEntryRecord.JSProperties["cpBindUnSaved"] = null;
        }
        if (Command == "DeleteRecord")
        {
            GridEntryRecord.JSProperties["cpAnotherUser"] = null;
            GridEntryRecord.JSProperties["cpBindUnSaved"] = null;
            AplicatnNo = ValArray[1];
            int i = 0;
            string DraftCreateUser = string.Empty;
            string RecNo = string.Empty;
            // The loop turns the matching row into a 1-based record number for Delete_Row_XML. A
            // match at row index 2 gives "3"; when several rows match, the last one counts, no
            // match gives "0", and an empty table leaves RecNo empty.
            DataSet DsGen = oGenericXML.ReadXml(CDSLXMLPath);
            for (int j = 0; j < DsGen.Tables[0].Rows.Count; j++)
            {
                if (DsGen.Tables[0].Rows[j]["KRAAplicatnNo"].ToString() == AplicatnNo)
                {
                    i = j + 1;
                }
                RecNo = i.ToString();
            }
            // The draft file name is rebuilt from the application number, company and profile
            // type, following the same pattern BindForEditUnSaved searches for.
            string outPath = "../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_Inserting";

            // The application number is checked for characters that are invalid in a file name
            // before it becomes part of the path.
            if (AplicatnNo.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && File.Exists(Server.MapPath(outPath)))
            {
                DataSet dsInserting = oGenericXML.ReadXml(outPath);
                DraftCreateUser = dsInserting.Tables[0].Rows[0]["CreateUser"].ToString();
                // Only the user recorded as CreateUser in the draft's first row may delete it;
                // anyone else gets cpAnotherUser and both files stay untouched.
                if (DraftCreateUser == _UserID)
                {
                    // The row is removed from the combined file before the draft itself is
                    // discarded.
                    oGenericXML.Delete_Row_XML(CDSLXMLPath, RecNo);
                    oGenericXML.Discard_XML(outPath);
                    // If the combined file still exists, cpBindUnSaved asks the client to reload
                    // the drafts; otherwise the grid is emptied.
                    if (File.Exists(Server.MapPath(CDSLXMLPath)))
                    {
                        GridEntryRecord.JSProperties["cpBindUnSaved"] = "T";
                    }
                    else
                    {
                        oAspxHelper.BindGrid(GridEntryRecord);
                    }
                }
                else
                {
                    GridEntryRecord.JSProperties["cpAnotherUser"] = "T";
                }
            }
        }
    }
}
