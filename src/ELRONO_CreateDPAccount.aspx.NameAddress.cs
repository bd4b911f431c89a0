/*
 * Serves the DevExpress callback panel for the name-and-address step of a registration record. The
 * record is kept as an XML work file under ../CDSLDoc named CDSLReg_<application
 * no>_<company>_<profile type>, ending in _Inserting while it is being edited and in _Saved once
 * stored. The first tilde-separated token of the callback parameter picks one of four commands:
 * build a new work file from fetched data, save the step's own inputs, rebuild or reopen a file
 * for editing, or reload a file left unsaved. Results reach the browser only through JSProperties
 * flags and tilde-joined strings. CDSLXMLPath, a page member, is set by the bind, edit and reload
 * commands and only read by the save command.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using DevExpress.Web.Data;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxCallbackPanel;

public partial class ELRONO_CreateDPAccount : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region cbpNameAddress
    /// <summary>
    /// Each call runs at most one command, because WhichCall is compared with four distinct
    /// literals. A token that matches none leaves only the cleared JSProperties and a new
    /// GenericXML behind. Commands that need more than their name read positional tokens:
    /// BindFrstHolder reads tokens 1 and 2, and EditNameAddress and BindFrstHolderUnSaved read
    /// token 1. A parameter with too few tokens throws IndexOutOfRangeException when the missing
    /// token is read.
    /// </summary>
    protected void CbpNameAddress_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {        
        // Split keeps empty tokens, so "BindFrstHolder~A100~ " gives three tokens, the last being
        // a single space. A value that itself contains '~' splits into extra tokens and shifts
        // every token after it.
        String[] strSplitCommand = e.Parameter.Split('~');
        // WhichCall is the command name, and the tests below are exact, case-sensitive string
        // matches.
        String WhichCall = strSplitCommand[0];
        // These seven properties are cleared on every callback so that a flag set by an earlier
        // callback is not sent again, and the client can read null as "not this time". Each branch
        // below sets only the properties it means to send.
        CbpNameAddress.JSProperties["cpBindFrstHlder"] = null;
        CbpNameAddress.JSProperties["cpSaveNameAddress"] = null;
        CbpNameAddress.JSProperties["cpSaveContactPan"] = null;
        CbpNameAddress.JSProperties["cpSaveUserFld"] = null;
        CbpNameAddress.JSProperties["cpBindByXML"] = null;
        CbpNameAddress.JSProperties["cpCallForFreshEdit"] = null;
        CbpNameAddress.JSProperties["cpCallForAlreadySaved"] = null;

        
        // A new GenericXML is created for each callback, so no reader or writer state carries over
        // between requests. The file path carries the work from one callback to the next.
        oGenericXML = new GenericXML();
        

        // Starts a new entry. It fetches data for the application number in token 1, then either
        // tells the client that a work file already exists or writes a new file and returns the
        // first holder's name and addresses.
        if (WhichCall == "BindFrstHolder")
        {
            // EntryType is written into every XML row as the EntryType attribute, so this value
            // marks the file as created by an add rather than by an edit.
            EntryType = "Add";
            // Stays empty unless token 2 holds something other than a single space. A non-empty
            // value later forces the rebuild branch.
            String oldFileName = "";
            // The search fields are reset to empty strings and the dates to a 1900 sentinel so
            // that values from an earlier callback do not carry over. Only AplicatnNo is filled,
            // from token 1.
            FName = "";
            MName = "";
            LName = "";
            ClientType = "";
            // Token 1 carries the application number. Token 2 is read only after the fetch has
            // returned rows.
            AplicatnNo = strSplitCommand[1];
            FormNo = "";
            // Day and month are both 01, so the string parses to the first of January 1900 whether
            // the current culture reads dates day-first or month-first.
            AplicatnDate = Convert.ToDateTime("01-01-1900");
            PanNo = "";
            DOB = Convert.ToDateTime("01-01-1900");
            EmailID = "";
            // The paging members are reset to the first page with a size of ten, together with the
            // other fields.
            PageNumber = 1;
            PageSize = 10;

            // Only the first table of the result is used. With no rows the callback returns with
            // all seven flags still null, so the client gets no data and no work file is touched.
            DataSet dsFetchData = FetchData();
            if (dsFetchData.Tables[0].Rows.Count == 0)
                return;
            // The work file name is built from row 0's KRAAplicatnNo and CompanyID plus the page's
            // _EntryProfileType. For example, A100, 7 and M give
            // ../CDSLDoc/CDSLReg_A100_7_M_Inserting. The same pattern ending in _Saved names the
            // stored copy checked below, so the two names must change together.
            CDSLXMLPath = "../CDSLDoc/CDSLReg_" + dsFetchData.Tables[0].Rows[0]["KRAAplicatnNo"].ToString() + "_" + dsFetchData.Tables[0].Rows[0]["CompanyID"].ToString() + "_" + _EntryProfileType + "_Inserting";

            // Token 2 equal to a single space means no previous file. Any other value is taken as
            // oldFileName, and Discard_XML is called on the work file path before the existence
            // checks. An empty token also passes this test and calls Discard_XML, yet it leaves
            // oldFileName empty, so the existence checks below still apply.
            if (strSplitCommand[2] != " ") { oldFileName = strSplitCommand[2]; oGenericXML.Discard_XML(CDSLXMLPath); }
            // With no old file named, an existing _Inserting file takes precedence. The client is
            // told through cpCallForFreshEdit to open that unfinished entry, and nothing is
            // written or bound.
            if (File.Exists(Server.MapPath(CDSLXMLPath)) && oldFileName == "")
            {
                CbpNameAddress.JSProperties["cpCallForFreshEdit"] = "T";
            }
            else if (File.Exists(Server.MapPath("../CDSLDoc/CDSLReg_" + dsFetchData.Tables[0].Rows[0]["KRAAplicatnNo"].ToString() + "_" + dsFetchData.Tables[0].Rows[0]["CompanyID"].ToString() + "_" + _EntryProfileType + "_Saved")) && oldFileName == "")
            {
                // Reached only when no _Inserting file exists but a _Saved file does. The client
                // gets cpCallForAlreadySaved instead, and the stored file is left as it is.
                CbpNameAddress.JSProperties["cpCallForAlreadySaved"] = "T";
            }
            else
            {
                if (dsFetchData.Tables[0].Rows.Count > 0)
                {
                    // One XML row is appended for each fetched row, all to the same work file. The
                    // bound string sent afterwards reads row 0 only.
                    for (int i = 0; i < dsFetchData.Tables[0].Rows.Count; i++)
                    {
                        // Attribute names and the values array below are matched by position.
                        // Adding, removing or reordering a name needs the same change at the same
                        // index in AttributeValue. The edit branch uses an identical list, and
                        // both must stay in step with the columns that SaveNameAddress and
                        // BindFrstHolderUnSaved read back.
                        String[] Attribute = { "CompanyID", "DPID", "KRAFormNO", "KRAAplicatnNo", "ClientType", "ClientTypeText",
                                             "ClientUCC","BranchID","FinYear","ProductType","ProductTypeValue","FHlderTitle","FHlderFName",
                                             "FHlderMName","FHlderLName","FHlderSufx","FHlderFatherName","FHlderCAdrs1","FHlderCAdrs2",
                                             "FHlderCAdrs3","FHlderCCity","FHlderCCityText","FHlderCPin","FHlderCState","FHlderCStateText",
                                             "FHlderCCountry","FHlderCCountryText","SameAddress","FHlderPAdrs1","FHlderPAdrs2","FHlderPAdrs3",
                                             "FHlderPCity","FHlderPCityText","FHlderPPin","FHlderPState","FHlderPStateText","FHlderPCountry",
                                             "FHlderPCountryText","NameAddress","TelOfc","TelRes","FaxNo","MobileNo","EmailID","FHldrIsPanExmpt",
                                             "FHlderExmptnType","FHlderPanNo","FHlderPanVerificatn","FHlderUID","FHlderITCircle","ContactPan","UserFld1",
                                             "UserFld2","UserFld3","UserFld","SkipSHlder","SHlderTitle","SHlderFName","SHlderMName","SHlderLName",
                                             "SHlderSufx","SHlderFatherName","SHldrIsPanExmpt","SHlderExmptnType","SHlderPanNo","SHlderPanVerificatn",
                                             "SHlderUID","SHlderITCircle","SHlder","SkipTHlder","THlderTitle","THlderFName","THlderMName","THlderLName",
                                             "THlderSufx","THlderFatherName","THldrIsPanExmpt","THlderExmptnType","THlderPanNo","THlderPanVerificatn",
                                             "THlderUID","THlderITCircle","THlder","DPIntrnlRefNo","MaturityDt","DOB","DOBDate","Gender","GenderText",
                                             "Occupation","OccupationText","LifeStyle","GeoCodeText","GeoCodeValue","EducationText","EducationValue",
                                             "AnnualIncomeValue","AnnualIncomeText","Nationality","NationalityText","Status","StatusText","BOFeeType",
                                             "LanguageText","LanguageValue","Catagory4","Bank5","RelativeText","RelativeValue","StaffCode","RGESS",
                                             "AnnualRpt","PSIFlag","ERDFlag","BSDACFlag","SecurityAccessText","SecurityAccessValue","BOCategoryText",
                                             "BOCategoryValue","BOSettPlng","DBIFSC","RBIRefNo","RBIAprvlDt","SEBIRegNo","BenTaxDeductStatusText",
                                             "BenTaxDeductStatusValue","SmartCardReq","SmartCardNo","SmartCardPin","ECS","ElectronicCnfrmatn",
                                             "DividndCurncyText","DividndCurncyValue","GroupCode","BOSubStatusText","BOSubStatusValue",
                                             "ClrngCorporatnIDText","ClrngCorporatnIDValue","ClrngMembrID","StckExchng","ConfrmatnWavd","TradngID",
                                             "BOStatemntCycleText","BOStatemntCycleValue","BENFBnkCode","BENFBnkAcTypeText","BENFBnkAcTypeValue",
                                             "BENFBnkAcNo","BENFBnkCCYText","BENFBnkCCYValue","DIVNDBnkAcTypeText","DIVNDBnkAcTypeValue","DIVNDBnkCode",
                                             "DIVNDAcNo","DIVNDBnkCCYText","DIVNDBnkCCYValue","ProductDtls","SkipPOA","POAIDText","POAIDValue","POARegNo",
                                             "PurposeCode","GPABPA","FrmDt","ToDt","POAUserFld1","POAUserFld2","Remarks","POADtls","SkipNominee","NomineeTitle",
                                             "NomineeFName","NomineeMName","NomineeLName","NomineeSufx","NomineeFatherName","NomineeDOB","NomineeAdrs1",
                                             "NomineeAdrs2","NomineeAdrs3","NomineeCity","NomineePin","NomineeState","NomineeCountry","NomineeTelOfc",
                                             "NomineeTelRes","NomineeFaxNo","NomineeMobileNo","NomineeEmailID","NomineePanNo","NomineeUID","NomineeITCircle",
                                             "NomineeNameAdrs","SkipGurdian","GurdianTitle","GurdianFName","GurdianMName","GurdianLName","GurdianSufx","GurdianFatherName",
                                             "GurdianDOB","GurdianAdrs1","GurdianAdrs2","GurdianAdrs3","GurdianCity","GurdianPin","GurdianState","GurdianCountry",
                                             "GurdianTelOfc","GurdianTelRes","GurdianFaxNo","GurdianMobileNo","GurdianEmailID","GurdianPanNo","GurdianUID",
                                             "GurdianITCircle","GurdianNameAdrs","SkipNomGurdian","NomGurdianTitle","NomGurdianFName","NomGurdianMName",
                                             "NomGurdianLName","NomGurdianSufx","NomGurdianFatherName","NomGurdianDOB","NomGurdianAdrs1","NomGurdianAdrs2",
                                             "NomGurdianAdrs3","NomGurdianCity","NomGurdianPin","NomGurdianState","NomGurdianCountry","NomGurdianTelOfc",
                                             "NomGurdianTelRes","NomGurdianFaxNo","NomGurdianMobileNo","NomGurdianEmailID","NomGurdianPanNo","NomGurdianUID",
                                             "NomGurdianITCircle","NomGurdianNameAdrs","CreateUser","CreateDateTime","EntryProfileStatus","EntryType","VerifyUser" };

                        // Some values come from differently named columns: CCityValue feeds
                        // FHlderCCity, ClntUCC feeds ClientUCC and FormNo feeds KRAFormNO. DPID
                        // and FinYear come from the UserSegID and LastFinYear session entries.
                        // Every section completion flag (NameAddress, ContactPan, UserFld, SHlder,
                        // THlder, ProductDtls, POADtls and the three NameAdrs flags) starts empty.
                        // The six Skip flags, for the second holder, third holder, POA, nominee,
                        // guardian and nominee guardian, start as "True". CreateDateTime is the
                        // database date formatted month-day-year, and EntryProfileStatus receives
                        // _EntryProfileType.
                        String[] AttributeValue = { dsFetchData.Tables[0].Rows[i]["CompanyID"].ToString(),Session["UserSegID"].ToString(), 
                                                    dsFetchData.Tables[0].Rows[i]["FormNo"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["KRAAplicatnNo"].ToString(),dsFetchData.Tables[0].Rows[i]["ClientType"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["ClientTypeText"].ToString(),dsFetchData.Tables[0].Rows[i]["ClntUCC"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["BranchID"].ToString(),Session["LastFinYear"].ToString(),"","","",
                                                    dsFetchData.Tables[0].Rows[i]["FName"].ToString(),dsFetchData.Tables[0].Rows[i]["MName"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["LName"].ToString(),"",dsFetchData.Tables[0].Rows[i]["FatherName"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["CAddress1"].ToString(),dsFetchData.Tables[0].Rows[i]["CAddress2"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["CAddress3"].ToString(),dsFetchData.Tables[0].Rows[i]["CCityValue"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["CCityText"].ToString(),dsFetchData.Tables[0].Rows[i]["CPin"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["CStateValue"].ToString(),dsFetchData.Tables[0].Rows[i]["CStateText"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["CCountryValue"].ToString(),dsFetchData.Tables[0].Rows[i]["CCountryText"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["SameAdrs"].ToString(),dsFetchData.Tables[0].Rows[i]["PAddress1"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["PAddress2"].ToString(),dsFetchData.Tables[0].Rows[i]["PAddress3"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["PCityValue"].ToString(),dsFetchData.Tables[0].Rows[i]["PCityText"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["PPin"].ToString(),dsFetchData.Tables[0].Rows[i]["PStateValue"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["PStateText"].ToString(),dsFetchData.Tables[0].Rows[i]["PCountryValue"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["PCountryText"].ToString(),"",dsFetchData.Tables[0].Rows[i]["OPhone"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["RPhone"].ToString(),dsFetchData.Tables[0].Rows[i]["Fax"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["Mobile"].ToString(),dsFetchData.Tables[0].Rows[i]["EmailID"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["PanExmpt"].ToString(),"",dsFetchData.Tables[0].Rows[i]["PanNo"].ToString(),
                                                    "",dsFetchData.Tables[0].Rows[i]["UID"].ToString(),"","","","","","","True",
                                                    "","","","","","","","","","","","","",
                                                    "True","","","","","","","","","","","","","","","",
                                                    dsFetchData.Tables[0].Rows[i]["DOB"].ToString(),dsFetchData.Tables[0].Rows[i]["DOBDate"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["GenderValue"].ToString(),dsFetchData.Tables[0].Rows[i]["GenderText"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["OccupationValue"].ToString(),dsFetchData.Tables[0].Rows[i]["OccupationText"].ToString(),
                                                    "","","","","",dsFetchData.Tables[0].Rows[i]["GAIncomeValue"].ToString(),dsFetchData.Tables[0].Rows[i]["GAIncome"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["NationalityValue"].ToString(),dsFetchData.Tables[0].Rows[i]["NationalityText"].ToString(),
                                                    dsFetchData.Tables[0].Rows[i]["StatusValue"].ToString(),dsFetchData.Tables[0].Rows[i]["StatusText"].ToString(),
                                                    "","","","","","","","","","","",
                                                    "","","","","","","","","","","",
                                                    "","","","","","","","","","","",
                                                    "","","","","","","","","","","",
                                                    "","","","","","","","","","","","True",
                                                    "","","","","","","","","","","","True",
                                                    "","","","","","","","","","","","","","","","","","","","","","","","True",
                                                    "","","","","","","","","","","","","","","","","","","","","","","","True",
                                                    "","","","","","","","","","","","","","","","","","","","","","","",
                                                    _UserID,oDBEngine.GetDate().ToString("MM-dd-yyyy"),
                                                    _EntryProfileType,EntryType,""};

                        String FileType = "CDSLReg";
                        // The file type passed here is the same one the edit branch and Update_XML
                        // use, so every command works on files with one common column set.
                        oGenericXML.Add_XML(CDSLXMLPath, Attribute, AttributeValue, FileType);
                    }
                }

                // The first holder's details go back as 19 tilde-joined fields in a fixed order:
                // first, middle and last name, father's name, three correspondence address lines,
                // city, pin, state, country, the same-address flag, three permanent address lines,
                // city, pin, state and country. Display texts are sent, not the stored codes. The
                // other two commands send the same order, so the client parses all three alike,
                // and a field containing '~' shifts every later position.
                CbpNameAddress.JSProperties["cpBindFrstHlder"] = dsFetchData.Tables[0].Rows[0]["FName"].ToString() + '~' +
                   dsFetchData.Tables[0].Rows[0]["MName"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["LName"].ToString() + '~' +
                   dsFetchData.Tables[0].Rows[0]["FatherName"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["CAddress1"].ToString() + '~' +
                   dsFetchData.Tables[0].Rows[0]["CAddress2"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["CAddress3"].ToString() + '~' +
                   dsFetchData.Tables[0].Rows[0]["CCityText"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["CPin"].ToString() + '~' +
                   dsFetchData.Tables[0].Rows[0]["CStateText"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["CCountryText"].ToString() + '~' +
                   dsFetchData.Tables[0].Rows[0]["SameAdrs"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["PAddress1"].ToString() + '~' +
                   dsFetchData.Tables[0].Rows[0]["PAddress2"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["PAddress3"].ToString() + '~' +
                   dsFetchData.Tables[0].Rows[0]["PCityText"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["PPin"].ToString() + '~' +
                   dsFetchData.Tables[0].Rows[0]["PStateText"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["PCountryText"].ToString();
            }
        }
        // Stores the step's own inputs into the existing work file and sends the first holder
        // back. This branch does not set CDSLXMLPath, so it writes to whatever file the member
        // currently names, as set by the bind, edit or reload command.
        if (WhichCall == "SaveNameAddress")
        {
            // Only product type, title, suffix and the hidden product type value come from the
            // controls here, because names and addresses are already in the file. Setting
            // NameAddress to "T" marks this section done. BindFrstHolderUnSaved later reads that
            // flag to choose between cpSaveNameAddress and cpNameAddressUnSaved.
            String[] Att = { "ProductType", "FHlderTitle", "FHlderSufx", "ProductTypeValue", "NameAddress" };
            // Text inputs are trimmed, while the hidden field is stored as it is. The order must
            // match Att position by position.
            String[] AttVal = { TxtProductType.Text.Trim(), TxtTitl1.Text.Trim(), TxtSufx1.Text.Trim(), TxtProductType_hidden.Value, "T" };

            // The update uses the same CDSLReg file type under which the work file was created.
            oGenericXML.Update_XML(CDSLXMLPath, Att, AttVal, "CDSLReg");

            // The file is read back after the update instead of reusing earlier data, so the
            // client sees what was stored. Row 0 must exist, or the indexing below throws.
            DataSet dsFetchData = oGenericXML.ReadXml(CDSLXMLPath);
            // Same 19-field order as the bind command, now taken from the FHlder columns of the
            // XML.
            CbpNameAddress.JSProperties["cpBindFrstHlder"] = dsFetchData.Tables[0].Rows[0]["FHlderFName"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderMName"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderLName"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderFatherName"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderCAdrs1"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderCAdrs2"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderCAdrs3"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderCCityText"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderCPin"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderCStateText"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderCCountryText"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["SameAddress"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderPAdrs1"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderPAdrs2"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderPAdrs3"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderPCityText"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderPPin"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderPStateText"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderPCountryText"].ToString();

            // Set last, so the client receives the flag only when the update and the read-back
            // above have completed without an exception.
            CbpNameAddress.JSProperties["cpSaveNameAddress"] = "T";
        }
        // Prepares a work file for the existing application number in token 1. The BindWith value
        // of its row in the merged list picks the source: "P" rebuilds the file from fetched data,
        // and "X" reuses the file already on disk.
        if (WhichCall == "EditNameAddress")
        {
            // Edit is written into each rebuilt row's EntryType, which tells it apart from rows
            // written by BindFrstHolder.
            EntryType = "Edit";
            FName = "";
            MName = "";
            LName = "";
            ClientType = "";
            // AplicatnNo is emptied here and set from token 1 only after MergedClientDetailForEdit
            // has run, so that call runs with it empty. The loop below matches rows against the
            // requested number itself.
            AplicatnNo = "";
            FormNo = "";
            AplicatnDate = Convert.ToDateTime("01-01-1900");
            PanNo = "";
            DOB = Convert.ToDateTime("01-01-1900");
            EmailID = "";
            PageNumber = 1;
            PageSize = 10;


            // BindFlag stays empty when no row matches. Neither branch below then runs,
            // CDSLXMLPath keeps its previous value, and cpBindByXML is still sent.
            String BindFlag = "";
            DataSet dsMergedClntDet = MergedClientDetailForEdit();

            AplicatnNo = strSplitCommand[1];
            // An empty merged list also leaves BindFlag empty.
            if (dsMergedClntDet.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dsMergedClntDet.Tables[0].Rows.Count; i++)
                {
                    // Numbers are compared as strings. The loop does not stop at a match, so when
                    // several rows carry the same number, the last row's BindWith wins.
                    if (Convert.ToString(dsMergedClntDet.Tables[0].Rows[i]["KRAAplicatnNo"]) == AplicatnNo)
                    {
                        // Convert.ToString turns a DBNull BindWith into an empty string, so a null
                        // column acts like no match at all.
                        BindFlag = Convert.ToString(dsMergedClntDet.Tables[0].Rows[i]["BindWith"]);
                    }
                }
            }

            // P rewrites the work file from FetchData. Every section is marked done, and each
            // optional section is marked skipped when it holds no data.
            if (BindFlag == "P")
            {
                // These flags start as "False" and become "True" when a row's key field for that
                // section is empty. They are declared outside the row loop, so once a flag is
                // "True" it stays "True" for later rows.
                String SecondHolderEmpty = "False"; String ThirdHolderEmpty = "False";
                String POAEmpty = "False"; String NomineeEmpty = "False";
                String GuardianEmpty = "False"; String NomGuardianEmpty = "False";


                // FetchData now runs with AplicatnNo set to the requested number and the other
                // search fields empty.
                DataSet dsFetchData = FetchData();

                // Same _Inserting naming as the bind command, built from row 0 of this fetch.
                CDSLXMLPath = "../CDSLDoc/CDSLReg_" + dsFetchData.Tables[0].Rows[0]["KRAAplicatnNo"].ToString() + "_" + dsFetchData.Tables[0].Rows[0]["CompanyID"].ToString() + "_" + _EntryProfileType + "_Inserting";

                if (dsFetchData.Tables[0].Rows.Count > 0)
                {
                    // For each row, an empty SHlderFName, THlderFName, NomineeFName, GurdianFName
                    // or NomGurdianFName, or an empty POAIDText, marks that section as skipped.
                    // For example, a single row with an empty SHlderFName and a filled THlderFName
                    // gives SkipSHlder "True" and SkipTHlder "False".
                    for (int i = 0; i < dsFetchData.Tables[0].Rows.Count; i++)
                    {
                        //Condition Added for Not Filled Holder
                        if (Convert.ToString(dsFetchData.Tables[0].Rows[i]["SHlderFName"]) == "")
                            SecondHolderEmpty = "True";
                        if (Convert.ToString(dsFetchData.Tables[0].Rows[i]["THlderFName"]) == "")
                            ThirdHolderEmpty = "True";
                        if (Convert.ToString(dsFetchData.Tables[0].Rows[i]["POAIDText"]) == "")
                            POAEmpty = "True";
                        if (Convert.ToString(dsFetchData.Tables[0].Rows[i]["NomineeFName"]) == "")
                            NomineeEmpty = "True";
                        if (Convert.ToString(dsFetchData.Tables[0].Rows[i]["GurdianFName"]) == "")
                            GuardianEmpty = "True";
                        if (Convert.ToString(dsFetchData.Tables[0].Rows[i]["NomGurdianFName"]) == "")
                            NomGuardianEmpty = "True";

                        // This list is identical to the one in the add branch. Keep the two in
                        // step, because both feed the same readers.
                        String[] Attribute = { "CompanyID", "DPID", "KRAFormNO", "KRAAplicatnNo", "ClientType", "ClientTypeText",
                                             "ClientUCC","BranchID","FinYear","ProductType","ProductTypeValue","FHlderTitle","FHlderFName",
                                             "FHlderMName","FHlderLName","FHlderSufx","FHlderFatherName","FHlderCAdrs1","FHlderCAdrs2",
                                             "FHlderCAdrs3","FHlderCCity","FHlderCCityText","FHlderCPin","FHlderCState","FHlderCStateText",
                                             "FHlderCCountry","FHlderCCountryText","SameAddress","FHlderPAdrs1","FHlderPAdrs2","FHlderPAdrs3",
                                             "FHlderPCity","FHlderPCityText","FHlderPPin","FHlderPState","FHlderPStateText","FHlderPCountry",
                                             "FHlderPCountryText","NameAddress","TelOfc","TelRes","FaxNo","MobileNo","EmailID","FHldrIsPanExmpt",
                                             "FHlderExmptnType","FHlderPanNo","FHlderPanVerificatn","FHlderUID","FHlderITCircle","ContactPan","UserFld1",
                                             "UserFld2","UserFld3","UserFld","SkipSHlder","SHlderTitle","SHlderFName","SHlderMName","SHlderLName",
                                             "SHlderSufx","SHlderFatherName","SHldrIsPanExmpt","SHlderExmptnType","SHlderPanNo","SHlderPanVerificatn",
                                             "SHlderUID","SHlderITCircle","SHlder","SkipTHlder","THlderTitle","THlderFName","THlderMName","THlderLName",
                                             "THlderSufx","THlderFatherName","THldrIsPanExmpt","THlderExmptnType","THlderPanNo","THlderPanVerificatn",
                                             "THlderUID","THlderITCircle","THlder","DPIntrnlRefNo","MaturityDt","DOB","DOBDate","Gender","GenderText",
                                             "Occupation","OccupationText","LifeStyle","GeoCodeText","GeoCodeValue","EducationText","EducationValue",
                                             "AnnualIncomeValue","AnnualIncomeText","Nationality","NationalityText","Status","StatusText","BOFeeType",
                                             "LanguageText","LanguageValue","Catagory4","Bank5","RelativeText","RelativeValue","StaffCode","RGESS",
                                             "AnnualRpt","PSIFlag","ERDFlag","BSDACFlag","SecurityAccessText","SecurityAccessValue","BOCategoryText",
                                             "BOCategoryValue","BOSettPlng","DBIFSC","RBIRefNo","RBIAprvlDt","SEBIRegNo","BenTaxDeductStatusText",
                                             "BenTaxDeductStatusValue","SmartCardReq","SmartCardNo","SmartCardPin","ECS","ElectronicCnfrmatn",
                                             "DividndCurncyText","DividndCurncyValue","GroupCode","BOSubStatusText","BOSubStatusValue",
                                             "ClrngCorporatnIDText","ClrngCorporatnIDValue","ClrngMembrID","StckExchng","ConfrmatnWavd","TradngID",
                                             "BOStatemntCycleText","BOStatemntCycleValue","BENFBnkCode","BENFBnkAcTypeText","BENFBnkAcTypeValue",
                                             "BENFBnkAcNo","BENFBnkCCYText","BENFBnkCCYValue","DIVNDBnkAcTypeText","DIVNDBnkAcTypeValue","DIVNDBnkCode",
                                             "DIVNDAcNo","DIVNDBnkCCYText","DIVNDBnkCCYValue","ProductDtls","SkipPOA","POAIDText","POAIDValue","POARegNo",
                                             "PurposeCode","GPABPA","FrmDt","ToDt","POAUserFld1","POAUserFld2","Remarks","POADtls","SkipNominee","NomineeTitle",
                                             "NomineeFName","NomineeMName","NomineeLName","NomineeSufx","NomineeFatherName","NomineeDOB","NomineeAdrs1",
                                             "NomineeAdrs2","NomineeAdrs3","NomineeCity","NomineePin","NomineeState","NomineeCountry","NomineeTelOfc",
                                             "NomineeTelRes","NomineeFaxNo","NomineeMobileNo","NomineeEmailID","NomineePanNo","NomineeUID","NomineeITCircle",
                                             "NomineeNameAdrs","SkipGurdian","GurdianTitle","GurdianFName","GurdianMName","GurdianLName","GurdianSufx","GurdianFatherName",
                                             "GurdianDOB","GurdianAdrs1","GurdianAdrs2","GurdianAdrs3","GurdianCity","GurdianPin","GurdianState","GurdianCountry",
                                             "GurdianTelOfc","GurdianTelRes","GurdianFaxNo","GurdianMobileNo","GurdianEmailID","GurdianPanNo","GurdianUID",
                                             "GurdianITCircle","GurdianNameAdrs","SkipNomGurdian","NomGurdianTitle","NomGurdianFName","NomGurdianMName",
                                             "NomGurdianLName","NomGurdianSufx","NomGurdianFatherName","NomGurdianDOB","NomGurdianAdrs1","NomGurdianAdrs2",
                                             "NomGurdianAdrs3","NomGurdianCity","NomGurdianPin","NomGurdianState","NomGurdianCountry","NomGurdianTelOfc",
                                             "NomGurdianTelRes","NomGurdianFaxNo","NomGurdianMobileNo","NomGurdianEmailID","NomGurdianPanNo","NomGurdianUID",
                                             "NomGurdianITCircle","NomGurdianNameAdrs","CreateUser","CreateDateTime","EntryProfileStatus","EntryType","VerifyUser" };

                        // Unlike the add branch, values are copied from stored columns of the same
                        // name, except that FHlderCCityValue feeds FHlderCCity and likewise for
                        // state and country. All ten section completion flags are written as "T",
                        // and each Skip flag takes the matching emptiness flag. DPID and FinYear
                        // still come from the session rather than the stored row, and
                        // DPIntrnlRefNo is written empty.
                        String[] AttributeValue = { dsFetchData.Tables[0].Rows[i]["CompanyID"].ToString(), Session["UserSegID"].ToString(), 
                                                    dsFetchData.Tables[0].Rows[i]["FormNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["KRAAplicatnNo"].ToString(),dsFetchData.Tables[0].Rows[i]["ClientType"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["ClientTypeText"].ToString(),dsFetchData.Tables[0].Rows[i]["ClientUCC"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["BranchID"].ToString(),Session["LastFinYear"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["ProductType"].ToString(),dsFetchData.Tables[0].Rows[i]["ProductTypeValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderTitle"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderFName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderMName"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderLName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderSufx"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderFatherName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderCAdrs1"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderCAdrs2"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderCAdrs3"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderCCityValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderCCityText"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderCPin"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderCStateValue"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderCStateText"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderCCountryValue"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderCCountryText"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["SameAddress"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderPAdrs1"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderPAdrs2"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderPAdrs3"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderPCityValue"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderPCityText"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderPPin"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderPStateValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderPStateText"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderPCountryValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderPCountryText"].ToString(),"T",dsFetchData.Tables[0].Rows[i]["TelOfc"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["TelRes"].ToString(),dsFetchData.Tables[0].Rows[i]["FaxNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["MobileNo"].ToString(),dsFetchData.Tables[0].Rows[i]["EmailID"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHldrIsPanExmpt"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderExmptnType"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderPanNo"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderPanVerificatn"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["FHlderUID"].ToString(),dsFetchData.Tables[0].Rows[i]["FHlderITCircle"].ToString(),
                                            "T",dsFetchData.Tables[0].Rows[i]["UserFld1"].ToString(),dsFetchData.Tables[0].Rows[i]["UserFld2"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["UserFld3"].ToString(),"T",SecondHolderEmpty,dsFetchData.Tables[0].Rows[i]["SHlderTitle"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["SHlderFName"].ToString(),dsFetchData.Tables[0].Rows[i]["SHlderMName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["SHlderLName"].ToString(),dsFetchData.Tables[0].Rows[i]["SHlderSufx"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["SHlderFatherName"].ToString(),dsFetchData.Tables[0].Rows[i]["SHldrIsPanExmpt"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["SHlderExmptnType"].ToString(),dsFetchData.Tables[0].Rows[i]["SHlderPanNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["SHlderPanVerificatn"].ToString(),dsFetchData.Tables[0].Rows[i]["SHlderUID"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["SHlderITCircle"].ToString(),"T",ThirdHolderEmpty,
                                            dsFetchData.Tables[0].Rows[i]["THlderTitle"].ToString(),dsFetchData.Tables[0].Rows[i]["THlderFName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["THlderMName"].ToString(),dsFetchData.Tables[0].Rows[i]["THlderLName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["THlderSufx"].ToString(),dsFetchData.Tables[0].Rows[i]["THlderFatherName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["THldrIsPanExmpt"].ToString(),dsFetchData.Tables[0].Rows[i]["THlderExmptnType"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["THlderPanNo"].ToString(),dsFetchData.Tables[0].Rows[i]["THlderPanVerificatn"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["THlderUID"].ToString(),dsFetchData.Tables[0].Rows[i]["THlderITCircle"].ToString(),"T",
                                            "",dsFetchData.Tables[0].Rows[i]["MaturityDt"].ToString(),dsFetchData.Tables[0].Rows[i]["DOB"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["DOBDate"].ToString(),dsFetchData.Tables[0].Rows[i]["Gender"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GenderText"].ToString(),dsFetchData.Tables[0].Rows[i]["Occupation"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["OccupationText"].ToString(),dsFetchData.Tables[0].Rows[i]["LifeStyle"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GeoCodeText"].ToString(),dsFetchData.Tables[0].Rows[i]["GeoCodeValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["EducationText"].ToString(),dsFetchData.Tables[0].Rows[i]["EducationValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["AnnualIncomeValue"].ToString(),dsFetchData.Tables[0].Rows[i]["AnnualIncomeText"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["Nationality"].ToString(),dsFetchData.Tables[0].Rows[i]["NationalityText"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["Status"].ToString(),dsFetchData.Tables[0].Rows[i]["StatusText"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["BOFeeType"].ToString(),dsFetchData.Tables[0].Rows[i]["LanguageText"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["LanguageValue"].ToString(),dsFetchData.Tables[0].Rows[i]["Catagory4"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["Bank5"].ToString(),dsFetchData.Tables[0].Rows[i]["RelativeText"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["RelativeValue"].ToString(),dsFetchData.Tables[0].Rows[i]["StaffCode"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["RGESS"].ToString(),dsFetchData.Tables[0].Rows[i]["AnnualRpt"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["PSIFlag"].ToString(),dsFetchData.Tables[0].Rows[i]["ERDFlag"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["BSDACFlag"].ToString(),dsFetchData.Tables[0].Rows[i]["SecurityAccessText"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["SecurityAccessValue"].ToString(),dsFetchData.Tables[0].Rows[i]["BOCategoryText"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["BOCategoryValue"].ToString(),dsFetchData.Tables[0].Rows[i]["BOSettPlng"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["DBIFSC"].ToString(),dsFetchData.Tables[0].Rows[i]["RBIRefNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["RBIAprvlDt"].ToString(),dsFetchData.Tables[0].Rows[i]["SEBIRegNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["BenTaxDeductStatusText"].ToString(),dsFetchData.Tables[0].Rows[i]["BenTaxDeductStatusValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["SmartCardReq"].ToString(),dsFetchData.Tables[0].Rows[i]["SmartCardNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["SmartCardPin"].ToString(),dsFetchData.Tables[0].Rows[i]["ECS"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["ElectronicCnfrmatn"].ToString(),dsFetchData.Tables[0].Rows[i]["DividndCurncyText"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["DividndCurncyValue"].ToString(),dsFetchData.Tables[0].Rows[i]["GroupCode"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["BOSubStatusText"].ToString(),dsFetchData.Tables[0].Rows[i]["BOSubStatusValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["ClrngCorporatnIDText"].ToString(),dsFetchData.Tables[0].Rows[i]["ClrngCorporatnIDValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["ClrngMembrID"].ToString(),dsFetchData.Tables[0].Rows[i]["StckExchng"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["ConfrmatnWavd"].ToString(),dsFetchData.Tables[0].Rows[i]["TradngID"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["BOStatemntCycleText"].ToString(),dsFetchData.Tables[0].Rows[i]["BOStatemntCycleValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["BENFBnkCode"].ToString(),dsFetchData.Tables[0].Rows[i]["BENFBnkAcTypeText"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["BENFBnkAcTypeValue"].ToString(),dsFetchData.Tables[0].Rows[i]["BENFBnkAcNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["BENFBnkCCYText"].ToString(),dsFetchData.Tables[0].Rows[i]["BENFBnkCCYValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["DIVNDBnkAcTypeText"].ToString(),dsFetchData.Tables[0].Rows[i]["DIVNDBnkAcTypeValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["DIVNDBnkCode"].ToString(),dsFetchData.Tables[0].Rows[i]["DIVNDAcNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["DIVNDBnkCCYText"].ToString(),dsFetchData.Tables[0].Rows[i]["DIVNDBnkCCYValue"].ToString(),
                                            "T", POAEmpty,dsFetchData.Tables[0].Rows[i]["POAIDText"].ToString(),dsFetchData.Tables[0].Rows[i]["POAIDValue"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["POARegNo"].ToString(),dsFetchData.Tables[0].Rows[i]["PurposeCode"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GPABPA"].ToString(),dsFetchData.Tables[0].Rows[i]["FrmDt"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["ToDt"].ToString(),dsFetchData.Tables[0].Rows[i]["POAUserFld1"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["POAUserFld2"].ToString(),dsFetchData.Tables[0].Rows[i]["Remarks"].ToString(),
                                            "T",NomineeEmpty,dsFetchData.Tables[0].Rows[i]["NomineeTitle"].ToString(),dsFetchData.Tables[0].Rows[i]["NomineeFName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomineeMName"].ToString(),dsFetchData.Tables[0].Rows[i]["NomineeLName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomineeSufx"].ToString(),dsFetchData.Tables[0].Rows[i]["NomineeFatherName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomineeDOB"].ToString(),dsFetchData.Tables[0].Rows[i]["NomineeAdrs1"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomineeAdrs2"].ToString(),dsFetchData.Tables[0].Rows[i]["NomineeAdrs3"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomineeCity"].ToString(),dsFetchData.Tables[0].Rows[i]["NomineePin"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomineeState"].ToString(),dsFetchData.Tables[0].Rows[i]["NomineeCountry"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomineeTelOfc"].ToString(),dsFetchData.Tables[0].Rows[i]["NomineeTelRes"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomineeFaxNo"].ToString(),dsFetchData.Tables[0].Rows[i]["NomineeMobileNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomineeEmailID"].ToString(),dsFetchData.Tables[0].Rows[i]["NomineePanNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomineeUID"].ToString(),dsFetchData.Tables[0].Rows[i]["NomineeITCircle"].ToString(),
                                            "T",GuardianEmpty,dsFetchData.Tables[0].Rows[i]["GurdianTitle"].ToString(),dsFetchData.Tables[0].Rows[i]["GurdianFName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GurdianMName"].ToString(),dsFetchData.Tables[0].Rows[i]["GurdianLName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GurdianSufx"].ToString(),dsFetchData.Tables[0].Rows[i]["GurdianFatherName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GurdianDOB"].ToString(),dsFetchData.Tables[0].Rows[i]["GurdianAdrs1"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GurdianAdrs2"].ToString(),dsFetchData.Tables[0].Rows[i]["GurdianAdrs3"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GurdianCity"].ToString(),dsFetchData.Tables[0].Rows[i]["GurdianPin"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GurdianState"].ToString(),dsFetchData.Tables[0].Rows[i]["GurdianCountry"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GurdianTelOfc"].ToString(),dsFetchData.Tables[0].Rows[i]["GurdianTelRes"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GurdianFaxNo"].ToString(),dsFetchData.Tables[0].Rows[i]["GurdianMobileNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GurdianEmailID"].ToString(),dsFetchData.Tables[0].Rows[i]["GurdianPanNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["GurdianUID"].ToString(),dsFetchData.Tables[0].Rows[i]["GurdianITCircle"].ToString(),
                                            "T",NomGuardianEmpty,dsFetchData.Tables[0].Rows[i]["NomGurdianTitle"].ToString(),dsFetchData.Tables[0].Rows[i]["NomGurdianFName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomGurdianMName"].ToString(),dsFetchData.Tables[0].Rows[i]["NomGurdianLName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomGurdianSufx"].ToString(),dsFetchData.Tables[0].Rows[i]["NomGurdianFatherName"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomGurdianDOB"].ToString(),dsFetchData.Tables[0].Rows[i]["NomGurdianAdrs1"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomGurdianAdrs2"].ToString(),dsFetchData.Tables[0].Rows[i]["NomGurdianAdrs3"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomGurdianCity"].ToString(),dsFetchData.Tables[0].Rows[i]["NomGurdianPin"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomGurdianState"].ToString(),dsFetchData.Tables[0].Rows[i]["NomGurdianCountry"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomGurdianTelOfc"].ToString(),dsFetchData.Tables[0].Rows[i]["NomGurdianTelRes"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomGurdianFaxNo"].ToString(),dsFetchData.Tables[0].Rows[i]["NomGurdianMobileNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomGurdianEmailID"].ToString(),dsFetchData.Tables[0].Rows[i]["NomGurdianPanNo"].ToString(),
                                            dsFetchData.Tables[0].Rows[i]["NomGurdianUID"].ToString(),dsFetchData.Tables[0].Rows[i]["NomGurdianITCircle"].ToString(),
                                            "T",_UserID,oDBEngine.GetDate().ToString("MM-dd-yyyy"),_EntryProfileType,EntryType,""
                                            };

                        String FileType = "CDSLReg";
                        // Appended with the same file type as the add branch, so the save and
                        // reload commands read back the same column set.
                        oGenericXML.Add_XML(CDSLXMLPath, Attribute, AttributeValue, FileType);
                    }
                }
            }
            else if (BindFlag == "X")
            {
                // X reuses the stored file. It is renamed from _Saved to _Inserting only when no
                // _Inserting file exists, since File.Move throws if the destination is already
                // there, and an unfinished _Inserting file is kept instead. CompanyID here is the
                // page member, not a fetched value.
                if (!File.Exists(Server.MapPath("../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_Inserting")) && File.Exists(Server.MapPath("../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_Saved")))
                    File.Move(Server.MapPath("../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_Saved"), Server.MapPath("../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_Inserting"));
                // Set even when neither file exists, so later commands always point at the
                // _Inserting name.
                CDSLXMLPath = "../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_Inserting";
            }
            // Sent after either branch, and also when BindFlag matched neither, telling the client
            // to bind its fields from the work file.
            CbpNameAddress.JSProperties["cpBindByXML"] = "T";
        }
        //Call for already Saved recored
        if (WhichCall == "BindFrstHolderUnSaved")
        {
            // Token 1 is checked before it becomes part of a file name. A value that fails the
            // check ends the callback with the flags cleared and no file access.
            if (!IsPlainFileNamePart(strSplitCommand[1]))
                return;
            // AplicatnNo is assigned only after the check, so a rejected value never reaches the
            // member.
            AplicatnNo = strSplitCommand[1];
            // Same naming as the other commands, but using the page's CompanyID member instead of
            // a fetched value.
            CDSLXMLPath = "../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_Inserting";
            // A missing _Inserting file is restored from _Saved by renaming, so the stored entry
            // becomes the work file again. The rename runs only when the destination is absent, as
            // File.Move requires.
            if (!File.Exists(Server.MapPath(CDSLXMLPath)))
            {
                if (File.Exists(Server.MapPath("../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_Saved")))
                    File.Move(Server.MapPath("../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_Saved"), Server.MapPath(CDSLXMLPath));
            }


            // When neither file existed, ReadXml receives a path with no file behind it. Otherwise
            // row 0 supplies every field below.
            DataSet dsFetchData = oGenericXML.ReadXml(CDSLXMLPath);
            // These four controls are filled on the server, reversing what SaveNameAddress stores
            // from them, so the step's own inputs reappear when the entry is reopened.
            TxtProductType.Text = dsFetchData.Tables[0].Rows[0]["ProductType"].ToString();
            TxtTitl1.Text = dsFetchData.Tables[0].Rows[0]["FHlderTitle"].ToString();
            TxtSufx1.Text = dsFetchData.Tables[0].Rows[0]["FHlderSufx"].ToString();
            TxtProductType_hidden.Value = dsFetchData.Tables[0].Rows[0]["ProductTypeValue"].ToString();
            // Same 19-field order as the bind and save commands.
            CbpNameAddress.JSProperties["cpBindFrstHlder"] = dsFetchData.Tables[0].Rows[0]["FHlderFName"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderMName"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderLName"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderFatherName"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderCAdrs1"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderCAdrs2"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderCAdrs3"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderCCityText"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderCPin"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderCStateText"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderCCountryText"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["SameAddress"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderPAdrs1"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderPAdrs2"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderPAdrs3"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderPCityText"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderPPin"].ToString() + '~' +
                dsFetchData.Tables[0].Rows[0]["FHlderPStateText"].ToString() + '~' + dsFetchData.Tables[0].Rows[0]["FHlderPCountryText"].ToString();
            // NameAddress holds "T" only after SaveNameAddress or an edit rebuild. An empty value,
            // as written by BindFrstHolder, sends cpNameAddressUnSaved instead.
            if (dsFetchData.Tables[0].Rows[0]["NameAddress"].ToString() == "T")
            {
                CbpNameAddress.JSProperties["cpSaveNameAddress"] = "T";
            }
            else
                CbpNameAddress.JSProperties["cpNameAddressUnSaved"] = "T";

            // All ten section completion flags go to the client in a fixed order: NameAddress,
            // ContactPan, UserFld, SHlder, THlder, ProductDtls, POADtls, NomineeNameAdrs,
            // GurdianNameAdrs, NomGurdianNameAdrs. A file built by BindFrstHolder and saved once
            // gives "T" followed by nine tildes, "T~~~~~~~~~". A file rebuilt by EditNameAddress
            // gives "T~T~T~T~T~T~T~T~T~T".
            string StrUnSavedSection = "";
            StrUnSavedSection = StrUnSavedSection + dsFetchData.Tables[0].Rows[0]["NameAddress"].ToString() + "~";
            StrUnSavedSection = StrUnSavedSection + dsFetchData.Tables[0].Rows[0]["ContactPan"].ToString() + "~";
            StrUnSavedSection = StrUnSavedSection + dsFetchData.Tables[0].Rows[0]["UserFld"].ToString() + "~";
            StrUnSavedSection = StrUnSavedSection + dsFetchData.Tables[0].Rows[0]["SHlder"].ToString() + "~";
            StrUnSavedSection = StrUnSavedSection + dsFetchData.Tables[0].Rows[0]["THlder"].ToString() + "~";
            StrUnSavedSection = StrUnSavedSection + dsFetchData.Tables[0].Rows[0]["ProductDtls"].ToString() + "~";
            StrUnSavedSection = StrUnSavedSection + dsFetchData.Tables[0].Rows[0]["POADtls"].ToString() + "~";
            StrUnSavedSection = StrUnSavedSection + dsFetchData.Tables[0].Rows[0]["NomineeNameAdrs"].ToString() + "~";
            StrUnSavedSection = StrUnSavedSection + dsFetchData.Tables[0].Rows[0]["GurdianNameAdrs"].ToString() + "~";
            // The last flag has no trailing tilde, so splitting the string on '~' always yields
            // ten parts.
            StrUnSavedSection = StrUnSavedSection + dsFetchData.Tables[0].Rows[0]["NomGurdianNameAdrs"].ToString();
            CbpNameAddress.JSProperties["cpUnSavedSections"] = StrUnSavedSection;
        }
    }

    /// <summary>
    /// Returns true when the value is non-null and contains no character from
    /// Path.GetInvalidFileNameChars, a set that includes '/' on every platform. An empty string
    /// passes and gives a file name with two adjacent underscores.
    /// </summary>
    private static bool IsPlainFileNamePart(String value)
    {
        // IndexOfAny returns -1 when none of the characters occurs and a non-negative index
        // otherwise, so a result below zero means none was found.
        return value != null && value.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
    }
    #endregion
}
