/*
 * Lets a user edit and cross-check an account-opening record stored as an XML file under
 * ../CDSLDoc, named CDSLReg_{application}_{company}_{type}_{Saved|Verifying}. Page_Load finds the
 * file from the flid query value, renames _Saved to _Verifying and keeps its relative path in
 * session. Outside Single mode it first requires the file of the other type (C or M). Each
 * DevExpress callback panel owns one form section: Save writes the section's fields, a "T" flag
 * and the user id through GenericXML.Update_XML, and Bind reads the file back and reports whether
 * that flag was set. CbpCompare merges the file with its counterpart, runs a stored procedure and
 * returns the matched and mismatched element ids.
 */
using System;
using System.Data;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using System.Web;
using System.ComponentModel;
using System.IO;
using DevExpress.Web.ASPxCallbackPanel;
using System.Globalization;

public partial class DP_CDSL_User_ELRONO_VerifyEditDPAccount : System.Web.UI.Page
{

    #region Class Object
    /// <summary>
    /// These helper fields are set to a new instance right before each use in every method that
    /// touches them, so no method relies on an object another method left behind.
    /// </summary>
    AspxHelper oAspxHelper;
    GenericMethod oGenericMethod;
    /// <summary>
    /// Used only by CompareDataFromXml to run the comparison procedure.
    /// </summary>
    GenericStoreProcedure oGenericStoreProcedure;
    /// <summary>
    /// Reads and updates the record file in every callback panel; the relative path it is given
    /// always comes from CDSLXMLPath.
    /// </summary>
    GenericXML oGenericXML;
    #endregion

    #region Variable Declaration
    /// <summary>
    /// Per-request form number taken from the frm query value in Page_Load. Unlike the session and
    /// view-state properties it is not persisted, so it holds a value only on requests whose URL
    /// carries frm; CompareDataFromXml sends it to the stored procedure as FormNo.
    /// </summary>
    string FormNo;

    #endregion

    #region Page Declaration
    /// <summary>
    /// Backed by the session key P_AplicatnNo, so the value outlives this page's postbacks and
    /// callbacks. The cast returns null while the key is unset. Page_Load sets it from flid and
    /// BindFrstHolderUnSaved can replace it with another application number.
    /// </summary>
    public string AplicatnNo
    {
        get { return (string)Session["P_AplicatnNo"]; }
        set { Session["P_AplicatnNo"] = value; }
    }
    public string P_FormNo
    {
        get { return FormNo; }
        set { FormNo = value; }
    }
    /// <summary>
    /// Kept in view state, so it survives postbacks and callbacks of this page instance but not a
    /// fresh navigation. Page_Load fills it from Session["UserID"] on first load only, and every
    /// Save operation writes it into the VerifyUser field.
    /// </summary>
    public string _UserID
    {
        set { ViewState["_UserID"] = value; }
        get { return (string)ViewState["_UserID"]; }
    }
    /// <summary>
    /// Session key LastCompany, set from the third part of flid. Page_Load and
    /// BindFrstHolderUnSaved use it to build record file names, so it must match the company
    /// segment of the file name.
    /// </summary>
    public string CompanyID
    {
        get { return (string)Session["LastCompany"]; }
        set { Session["LastCompany"] = value; }
    }
    /// <summary>
    /// View-state value set from the fourth part of flid; in Single mode Page_Load overwrites it
    /// with the type read from the file it finds. A value of "C" selects the M counterpart and
    /// anything else selects the C counterpart.
    /// </summary>
    public string _EntryProfileType
    {
        set { ViewState["_EntryProfileType"] = value; }
        get { return (string)ViewState["_EntryProfileType"]; }
    }

    /// <summary>
    /// Relative path of the record file, such as ../CDSLDoc/CDSLReg_12_7_M_Verifying. Every
    /// callback panel reads and writes through it. Page_Load sets it only when a matching file is
    /// found, and otherwise leaves the previous session value untouched.
    /// </summary>
    public string CDSLXMLPath
    {
        get { return (string)Session["CDSL_XMLPath"]; }
        set { Session["CDSL_XMLPath"] = value; }
    }

    public string EntryType
    {
        get { return (string)Session["Entry_Type"]; }
        set { Session["Entry_Type"] = value; }
    }

    /// <summary>
    /// First part of flid. Only the exact, case-sensitive text "Single" selects the lookup that
    /// ignores profile type; every other value takes the paired lookup.
    /// </summary>
    public string FileMode
    {
        get { return (string)Session["P_FileMode"]; }
        set { Session["P_FileMode"] = value; }
    }
    #endregion

    #region Common Function

    /// <summary>
    /// Builds the query text that the client function CallAjax receives on each key-up in the given
    /// textbox. The parts are table (with any where clause inlined), field list, where, group by
    /// and order by, joined by " $" except for a bare "$" between group by and order by. Example:
    /// Table "T", FieldName "a,b" and empty other parts give "T $a,b $ $$".
    /// </summary>
    private void BindAjaxList(string Table, string FieldName, string WhereClause, string OrderBy, string GroupBy, System.Web.UI.WebControls.TextBox TxtBoxName)
    {
        string setquery = 
            Table + " $" + FieldName + " $" + WhereClause + " $" + GroupBy + "$" + OrderBy;
        // Every single quote becomes \' because the whole query sits inside a single-quoted
        // JavaScript string literal in the onkeyup attribute. An unescaped quote, such as the one
        // in ='BO Product Code', would end that literal early.
        setquery = setquery.Replace("'", "\\'");
        // The handler is stored on the server control, so it is rendered as part of the textbox's
        // markup on this response.
        TxtBoxName.Attributes.Add("onkeyup", "CallAjax(this,'GenericAjaxList',event,'" + setquery + "')");
    }

    /// <summary>
    /// Returns true only when the path, once mapped and normalised, names an entry directly inside
    /// the CDSLDoc folder and not in a subfolder or elsewhere. Both sides go through
    /// Path.GetFullPath, so '..' segments are resolved before comparing. Trailing separators are
    /// trimmed and the comparison ignores case. Example: an application number of "a/b" yields
    /// ../CDSLDoc/CDSLReg_a/b_..., whose parent is CDSLDoc/CDSLReg_a, so the result is false.
    /// </summary>
    private bool IsInCDSLDoc(string relativePath)
    {
        string baseDir = System.IO.Path.GetFullPath(Server.MapPath("../CDSLDoc")).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
        string fullPath = System.IO.Path.GetFullPath(Server.MapPath(relativePath));
        string parentDir = System.IO.Path.GetDirectoryName(fullPath);
        // GetDirectoryName returns null for a root path, and the null test turns that into false
        // instead of calling TrimEnd on null.
        return parentDir != null && string.Equals(parentDir.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar), baseDir, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Takes an already combined query string, such as those from GenericMethod.GetEducationData,
    /// and attaches it without the quote escaping the other overload applies. The caller's string
    /// must therefore already fit inside a single-quoted JavaScript literal.
    /// </summary>
    private void BindAjaxList(string CombinedQuery, System.Web.UI.WebControls.TextBox TxtBoxName)
    {
        TxtBoxName.Attributes.Add("onkeyup", "CallAjax(this,'GenericAjaxList',event,'" + CombinedQuery + "')");
    }

    /// <summary>
    /// Reads the city table once and binds the same DataTable to the nominee, guardian and
    /// nominee-guardian combos, showing city_name with city_id as value. Those combo values are
    /// what the three name-and-address Save operations write as NomineeCity, GurdianCity and
    /// NomGurdianCity.
    /// </summary>
    private void BindCity()
    {
        oAspxHelper = new AspxHelper();
        oGenericMethod = new GenericMethod();
        DataTable DT = oGenericMethod.GetDataTable("tbl_master_city", "city_name,city_id", null);
        oAspxHelper.Bind_Combo(ComboNomineeCity, DT, "city_name", "city_id", 0);
        oAspxHelper.Bind_Combo(ComboGurdianCity, DT, "city_name", "city_id", 0);
        oAspxHelper.Bind_Combo(ComboNomGurdianCity, DT, "city_name", "city_id", 0);
    }

    /// <summary>
    /// Same pattern for states, with state text and id. The fifth Bind_Combo argument here is a
    /// state name, where the city and country binders pass 0.
    /// </summary>
    private void BindState()
    {
        oAspxHelper = new AspxHelper();
        oGenericMethod = new GenericMethod();
        DataTable DT = oGenericMethod.GetDataTable("tbl_master_state", "state,id", null);
        oAspxHelper.Bind_Combo(ComboNomineeState, DT, "state", "id", "West Bengal");
        oAspxHelper.Bind_Combo(ComboGurdianState, DT, "state", "id", "West Bengal");
        oAspxHelper.Bind_Combo(ComboNomGurdianState, DT, "state", "id", "West Bengal");
    }

    /// <summary>
    /// Same pattern for countries from tbl_master_country, with cou_country shown and cou_id as
    /// value.
    /// </summary>
    private void BindCountry()
    {
        oAspxHelper = new AspxHelper();
        oGenericMethod = new GenericMethod();
        DataTable DT = oGenericMethod.GetDataTable("tbl_master_country", "cou_country,cou_id", null);
        oAspxHelper.Bind_Combo(ComboNomineeCountry, DT, "cou_country", "cou_id", 0);
        oAspxHelper.Bind_Combo(ComboGurdianCountry, DT, "cou_country", "cou_id", 0);
        oAspxHelper.Bind_Combo(ComboNomGurdianCountry, DT, "cou_country", "cou_id", 0);
    }

    /// <summary>
    /// Loads only the exemption categories whose PANExemptCategory_CDSLid is not null and binds
    /// them to the three holder exemption combos. Those combos feed FHlderExmptnType,
    /// SHlderExmptnType and THlderExmptnType respectively.
    /// </summary>
    private void BindPanExempt()
    {
        oGenericMethod = new GenericMethod();
        DataTable DT = oGenericMethod.GetDataTable("Master_PANExemptCategory", "PANExemptCategory_Description,PANExemptCategory_id", "PANExemptCategory_CDSLid is not null");
        oAspxHelper = new AspxHelper();
        oAspxHelper.Bind_Combo(ComboPanExempt1, DT, "PANExemptCategory_Description", "PANExemptCategory_id", 0);
        oAspxHelper.Bind_Combo(ComboPanExempt2, DT, "PANExemptCategory_Description", "PANExemptCategory_id", 0);
        oAspxHelper.Bind_Combo(ComboPanExempt3, DT, "PANExemptCategory_Description", "PANExemptCategory_id", 0);
    }

    #endregion

    #region Page Event

    #region Page_PreInit
    /// <summary>
    /// On first load only, passes GenericMethod.PageInitializer the SessionSet mode and the four
    /// session keys behind AplicatnNo, CDSLXMLPath, EntryType and FileMode. PreInit runs before
    /// Page_Load, so this happens before Page_Load assigns those keys from the query string.
    /// </summary>
    protected void Page_PreInit(Object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string[] SessionList = new string[] { "P_AplicatnNo", "CDSL_XMLPath", "Entry_Type", "P_FileMode" };
            oGenericMethod = new GenericMethod();
            oGenericMethod.PageInitializer(GenericMethod.WhichCall.SessionSet, SessionList);
        }
    }
    #endregion

    #region Page_Load
    /// <summary>
    /// Runs on the first request and on every postback or callback. It stops early when no user is
    /// in session, then resolves the record file from the query string. On first load only, it also
    /// sets date defaults and binds lookups. Callbacks rely on the CDSLXMLPath and _UserID values
    /// it leaves behind.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {


        #region Session Checking

        // Checks the lower-case key "userid". ASP.NET session keys are not case-sensitive, so this
        // is the same entry read later as Session["UserID"]. When it is absent, only the client
        // SignOff script is registered and the rest of Page_Load is skipped.
        if (System.Web.HttpContext.Current.Session["userid"] == null)
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "SignOff", "<script>SignOff();</script>");
            return;
        }

        #endregion

        // Registered on every request that passes the session check, postbacks included.
        Page.ClientScript.RegisterStartupScript(this.GetType(), "heightL", "<script> Height('350','350');</script>");

        String strXml = null;
        String Path = null;
        String XmlFileName = null;

        // frm is read on every request. When it is absent, FormNo stays null, and
        // CompareDataFromXml then concatenates it into the FormNo parameter as empty text.
        if (Request.QueryString["frm"] != null)
        {
            FormNo = Request.QueryString["frm"];
        }

        // This whole block runs whenever flid is present, not only on first load, so any later
        // request that still carries flid repeats the file search and the rename.
        if (Request.QueryString["flid"] != null)
        {
            strXml = Request.QueryString["flid"];

            #region Query String Splitting

            // flid is split on '_' into mode, application number, company id and profile type, in
            // that order, and needs at least four parts. Example: "Single_1001_7_M" gives FileMode
            // "Single", AplicatnNo "1001", CompanyID "7" and profile type "M". Fewer parts throw
            // IndexOutOfRangeException.
            String[] strXmlSplit = strXml.Split('_');
            FileMode = strXmlSplit[0];
            AplicatnNo = strXmlSplit[1];
            CompanyID = strXmlSplit[2];
            _EntryProfileType = strXmlSplit[3];

            #endregion

            #region Check for File Exiting

            // Server.MapPath resolves ../CDSLDoc relative to this page's folder. If the folder
            // does not exist, nothing below runs and CDSLXMLPath keeps its previous session value.
            Path = Server.MapPath("../CDSLDoc");
            DirectoryInfo DRI = new DirectoryInfo(Path);
            if (DRI.Exists)
            {
                // Single mode ignores the profile type from flid in the search. The first matching
                // file of any type is taken, and its type replaces _EntryProfileType.
                if (FileMode == "Single")
                {
                    FileInfo[] FI = DRI.GetFiles();
                    foreach (FileInfo F in FI)
                    {
                        // Contains is a substring test, so the status may appear anywhere in the
                        // name. GetFiles returns names in no guaranteed order, so when several
                        // files match, the one taken depends on the listing order.
                        if (F.Name.Contains("_Saved") || F.Name.Contains("_Verifying"))
                        {
                            // The underscores around each segment keep near matches out. With
                            // application 12 and company 7, the prefix CDSLReg_12_7_ does not
                            // match CDSLReg_123_7_M_Saved or CDSLReg_12_77_M_Saved.
                            if (F.Name.Contains("CDSLReg_" + AplicatnNo + "_" + CompanyID + "_"))
                            {
                                XmlFileName = F.Name;
                                // Index 3 of the split name is the profile type, so
                                // CDSLReg_12_7_M_Saved gives M. This relies on the application
                                // number and company id containing no underscore.
                                _EntryProfileType = XmlFileName.Split('_')[3];
                                break;
                            }
                        }
                    }
                    // The mapped path is checked with File.Exists again before any rename, and
                    // CDSLXMLPath is assigned only when the file is there.
                    if (XmlFileName != null && File.Exists(Server.MapPath("../CDSLDoc/" + XmlFileName)))
                    {
                        CDSLXMLPath = "../CDSLDoc/" + XmlFileName;
                        // A _Saved file is renamed to the _Verifying name, and the cached name and
                        // path are rewritten to match so later callbacks open the renamed file. A
                        // file that is already _Verifying is used as it is.
                        if (XmlFileName.Contains("_Saved"))
                        {
                            // The target name is composed from AplicatnNo, CompanyID and
                            // _EntryProfileType rather than from the old name. File.Move throws
                            // IOException if a file with that target name already exists.
                            System.IO.File.Move(Server.MapPath(CDSLXMLPath), Server.MapPath("../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_Verifying"));
                            XmlFileName = XmlFileName.Replace("_Saved", "_Verifying");
                            CDSLXMLPath = CDSLXMLPath.Replace("_Saved", "_Verifying");
                        }
                    }
                }
                else
                {
                    // Paired mode includes the profile type from flid in the search, so only this
                    // side's own file is taken.
                    FileInfo[] FI = DRI.GetFiles();
                    foreach (FileInfo F in FI)
                    {
                        if (F.Name.Contains("_Saved") || F.Name.Contains("_Verifying"))
                        {
                            if (F.Name.Contains("CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_"))
                            {
                                XmlFileName = F.Name;
                                break;
                            }
                        }
                    }
                    // Once this side's file is found, the other side's file must also exist, as
                    // either _Saved or _Verifying, before this file is opened for verifying.
                    if (XmlFileName != null)
                    {
                        String FileSingle = null;
                        String FileParallel = null;
                        Boolean IsExist = false;

                        // Profile type C looks for the M counterpart; any other value, not only M,
                        // looks for the C counterpart.
                        if (_EntryProfileType == "C")
                        {
                            FileSingle = "../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_M_Saved";
                            FileParallel = "../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_M_Verifying";
                            // IsExist only records that one of the two counterpart names exists.
                            // The counterpart itself is neither opened nor renamed here.
                            if (System.IO.File.Exists(Server.MapPath(FileSingle)) || System.IO.File.Exists(Server.MapPath(FileParallel)))
                            {
                                IsExist = true;
                            }
                            if (IsExist == true)
                            {
                                // Same open-and-rename sequence as Single mode, applied to this
                                // side's file.
                                if (XmlFileName != null && File.Exists(Server.MapPath("../CDSLDoc/" + XmlFileName)))
                                {
                                    CDSLXMLPath = "../CDSLDoc/" + XmlFileName;
                                    if (XmlFileName.Contains("_Saved"))
                                    {
                                        System.IO.File.Move(Server.MapPath(CDSLXMLPath), Server.MapPath("../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_Verifying"));
                                        XmlFileName = XmlFileName.Replace("_Saved", "_Verifying");
                                        CDSLXMLPath = CDSLXMLPath.Replace("_Saved", "_Verifying");
                                    }
                                }
                            }
                            else
                            {
                                // When the counterpart is missing, the client is shown an alert
                                // and the parent frame's btnShow_Click is called. CDSLXMLPath is
                                // not updated in this case.
                                Page.ClientScript.RegisterStartupScript(this.GetType(), "FileInvalid1", "<script>alert('Both Entry Not Found. Please submit Maker Form.');parent.btnShow_Click();</script>");
                            }
                        }
                        else
                        {
                            // Mirror of the C branch, testing the two C counterpart names.
                            FileSingle = "../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_C_Saved";
                            FileParallel = "../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_C_Verifying";
                            if (System.IO.File.Exists(Server.MapPath(FileSingle)) || System.IO.File.Exists(Server.MapPath(FileParallel)))
                            {
                                IsExist = true;
                            }
                            if (IsExist == true)
                            {
                                if (XmlFileName != null && File.Exists(Server.MapPath("../CDSLDoc/" + XmlFileName)))
                                {
                                    CDSLXMLPath = "../CDSLDoc/" + XmlFileName;
                                    if (XmlFileName.Contains("_Saved"))
                                    {
                                        System.IO.File.Move(Server.MapPath(CDSLXMLPath), Server.MapPath("../CDSLDoc/CDSLReg_" + AplicatnNo + "_" + CompanyID + "_" + _EntryProfileType + "_Verifying"));
                                        XmlFileName = XmlFileName.Replace("_Saved", "_Verifying");
                                        CDSLXMLPath = CDSLXMLPath.Replace("_Saved", "_Verifying");
                                    }
                                }
                            }
                            else
                            {
                                Page.ClientScript.RegisterStartupScript(this.GetType(), "FileInvalid2", "<script>alert('Both Entry Not Found. Please submit Checker Form.');parent.btnShow_Click();</script>");
                            }
                        }
                    }
                    else
                    {
                        // This side's own file was not found. The alert text depends on the
                        // profile type, and nothing is opened or renamed.
                        if (_EntryProfileType == "C")
                        {
                            Page.ClientScript.RegisterStartupScript(this.GetType(), "FileInvalid3", "<script>alert('Both Entry Not Found. Please submit Checker Form.');parent.btnShow_Click();</script>");
                        }
                        else
                        {
                            Page.ClientScript.RegisterStartupScript(this.GetType(), "FileInvalid4", "<script>alert('Both Entry Not Found. Please submit Maker Form.');parent.btnShow_Click();</script>");
                        }
                    }
                }
            }

            #endregion

        }

        #region Dynamic Controls Enabling & Visibility

        // Date editor defaults are set on first load only, so a postback does not overwrite the
        // values the user posted. FormDt and RBIaprvDt start at GenericMethod.GetDate(); ToDt and
        // MaturityDt start at new DateTime(1900, 1, 1).
        if (!IsPostBack)
        {
            oGenericMethod = new GenericMethod();
            FormDt.Date = oGenericMethod.GetDate();
            ToDt.Date = new DateTime(1900, 1, 1);
            MaturityDt.Date = new DateTime(1900, 1, 1);
            RBIaprvDt.Date = oGenericMethod.GetDate();
        }

        #endregion

        #region Binding Controls

        // Lookups and client scripts are attached on first load only; the product-details panel
        // re-attaches its own lists in its callback.
        if (!IsPostBack)
        {
            BindPanExempt();
            // The POA id box searches Master_CdslClients and returns at most ten distinct rows.
            // Each row's first column is the holder name followed by the BOID in square brackets,
            // with 'NOName' when the name is null. The query text, including its %RequestLetter%
            // tokens, reaches the client unchanged apart from quote escaping.
            BindAjaxList("Master_CdslClients where CdslClients_BOID like '220%' and (CdslClients_BOID Like '%RequestLetter%' or CdslClients_FirstHolderName Like '%RequestLetter%')",
                        "distinct top 10 Ltrim(RTrim(isnull(CdslClients_FirstHolderName,'NOName')))+'['+Ltrim(Rtrim(CdslClients_BOID))+']' as POAID,Ltrim(Rtrim(CdslClients_BOID)),Ltrim(Rtrim(CdslClients_FirstHolderName))", "", "", "", TxtPoaId);
            BindCity();
            BindState();
            BindCountry();
            // The product type list returns the description as TextField and 'id~typecode' as
            // ValueField. That value is later saved as ProductTypeValue from
            // TxtProductType_hidden, so it carries a '~' of its own.
            BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='BO Product Code'",
                            "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtProductType);

            // Converted with ToString without a null check; the session test at the top of
            // Page_Load already ensured this entry exists.
            _UserID = Session["UserID"].ToString();
            // PageLoad is a client-side function registered only on the first render.
            Page.ClientScript.RegisterStartupScript(this.GetType(), "PageLoadFunction", "<script>PageLoad();</script>");
        }
        #endregion
    }
    #endregion

    #endregion

    #region Tab Event

    #region BtnNameAddress
    /// <summary>
    /// Handles the name-and-address section, with a parameter of the form 'Operation~argument'.
    /// SaveNameAddress writes the four editable first-holder fields plus flags, then returns the
    /// stored name and address values. BindFrstHolderUnSaved switches the session to another
    /// application's verifying file and loads it.
    /// </summary>
    protected void CbpNameAddress_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
        // Splitting on '~' leaves the operation at index 0. Only BindFrstHolderUnSaved reads index
        // 1, so the other operation needs nothing after its name.
        String[] ParamList = e.Parameter.Split('~');
        String Operation = ParamList[0];

        #region CbpNameAddress
        // All three outgoing properties start null so the client receives only what the branch
        // that ran sets. An unknown operation sends all three as null.
        CbpNameAddress.JSProperties["cpBindFrstHlder"] = null;
        CbpNameAddress.JSProperties["cpSaveNameAddress"] = null;
        CbpNameAddress.JSProperties["cpNameAddressUnSaved"] = null;

        if (Operation == "SaveNameAddress")
        {
            #region Update
            // Built position by position, each name beside the value meant for it, six of each.
            // NameAddress = "T" marks the section done and VerifyUser records the current user.
            String[] Field = { "ProductType", "FHlderTitle", "FHlderSufx", "ProductTypeValue", "NameAddress", "VerifyUser" };
            String[] FieldValues = { TxtProductType.Text.Trim(), TxtTitl1.Text.Trim(), TxtSufx1.Text.Trim(), TxtProductType_hidden.Value, "T", _UserID };

            oGenericXML = new GenericXML();
            // The write goes to whichever file Page_Load or BindFrstHolderUnSaved last stored in
            // CDSLXMLPath.
            oGenericXML.Update_XML(CDSLXMLPath, Field, FieldValues, "CDSLReg");
            #endregion

            oGenericXML = new GenericXML();
            // The file is read back after the write, so the client receives what the file now
            // holds rather than the posted values.
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            CbpNameAddress.JSProperties["cpBindFrstHlder"] =
                 DtSave.Tables[0].Rows[0]["FHlderFName"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderMName"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderLName"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderFatherName"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderCAdrs1"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderCAdrs2"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderCAdrs3"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderCCityText"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderCPin"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderCStateText"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderCCountryText"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["SameAddress"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderPAdrs1"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderPAdrs2"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderPAdrs3"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderPCityText"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderPPin"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderPStateText"].ToString() + "~" +
                 DtSave.Tables[0].Rows[0]["FHlderPCountryText"].ToString();

            // Tells the client the section is now saved.
            CbpNameAddress.JSProperties["cpSaveNameAddress"] = "T";
        }

        if (Operation == "BindFrstHolderUnSaved")
        {
            // The file name is rebuilt from the requested application number, the session company
            // id and the view-state profile type, always with the _Verifying suffix. A record that
            // is still _Saved cannot be opened this way.
            String RequestedXMLPath = "../CDSLDoc/CDSLReg_" + ParamList[1] + "_" + CompanyID + "_" + _EntryProfileType + "_Verifying";
            // The built path must resolve to an entry directly in CDSLDoc. Otherwise the callback
            // returns with all three properties null and both session values unchanged.
            if (!IsInCDSLDoc(RequestedXMLPath))
            {
                return;
            }
            // The session values switch only after the check. From here, AplicatnNo and
            // CDSLXMLPath point every later callback, in every panel, at this application's file.
            // The file's existence is not tested here before ReadXml.
            AplicatnNo = ParamList[1];
            CDSLXMLPath = RequestedXMLPath;
            oGenericXML = new GenericXML();
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            // The four editable controls are filled from the file; the rest of the first-holder
            // values go to the client through cpBindFrstHlder.
            TxtProductType.Text = DtSave.Tables[0].Rows[0]["ProductType"].ToString();
            TxtTitl1.Text = DtSave.Tables[0].Rows[0]["FHlderTitle"].ToString();
            TxtSufx1.Text = DtSave.Tables[0].Rows[0]["FHlderSufx"].ToString();
            TxtProductType_hidden.Value = DtSave.Tables[0].Rows[0]["ProductTypeValue"].ToString();

            // Same nineteen-value layout and order as the save branch.
            CbpNameAddress.JSProperties["cpBindFrstHlder"] =
                DtSave.Tables[0].Rows[0]["FHlderFName"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderMName"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderLName"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderFatherName"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderCAdrs1"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderCAdrs2"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderCAdrs3"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderCCityText"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderCPin"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderCStateText"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderCCountryText"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["SameAddress"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderPAdrs1"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderPAdrs2"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderPAdrs3"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderPCityText"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderPPin"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderPStateText"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderPCountryText"].ToString();

            // The stored NameAddress flag decides which property is set. "T" reports the section
            // as already saved; any other value, empty included, reports it unsaved.
            if (DtSave.Tables[0].Rows[0]["NameAddress"].ToString() == "T")
            {
                CbpNameAddress.JSProperties["cpSaveNameAddress"] = "T";
            }
            else
            {
                CbpNameAddress.JSProperties["cpNameAddressUnSaved"] = "T";
            }
        }
        #endregion
    }
    #endregion

    #region CbpContactPan
    /// <summary>
    /// Handles the first holder's contact and PAN section. NameAdrsNext only returns stored values.
    /// SaveContactPan writes the four editable PAN-related fields and returns the same values.
    /// BindContactPanUnsaved loads the editable fields into the controls and reports the section
    /// flag.
    /// </summary>
    protected void CbpContactPan_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
        CbpContactPan.JSProperties["cpBindFrstHlder"] = null;
        CbpContactPan.JSProperties["cpSaveContactPan"] = null;
        CbpContactPan.JSProperties["cpContactPanUnSaved"] = null;

        String[] ParamList = e.Parameter.Split('~');
        String Operation = ParamList[0];

        // Telephone office and residence, fax, mobile, email, the PAN-exempt flag and the PAN
        // number are read from the file and sent as seven '~'-joined values. No save in this page
        // writes any of those seven fields.
        if (Operation == "NameAdrsNext")
        {
            oGenericXML = new GenericXML();
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            CbpContactPan.JSProperties["cpBindFrstHlder"] =
                            DtSave.Tables[0].Rows[0]["TelOfc"].ToString() + "~" +
                            DtSave.Tables[0].Rows[0]["TelRes"].ToString() + "~" +
                            DtSave.Tables[0].Rows[0]["FaxNo"].ToString() + "~" +
                            DtSave.Tables[0].Rows[0]["MobileNo"].ToString() + "~" +
                            DtSave.Tables[0].Rows[0]["EmailID"].ToString() + "~" +
                            DtSave.Tables[0].Rows[0]["FHldrIsPanExmpt"].ToString() + "~" +
                            DtSave.Tables[0].Rows[0]["FHlderPanNo"].ToString();
        }

        if (Operation == "SaveContactPan")
        {
            #region Update
            String ComboPanExempt1Value = "";
            // A null combo value is saved as an empty string instead of calling ToString on null.
            if (ComboPanExempt1.Value != null)
            {
                ComboPanExempt1Value = ComboPanExempt1.Value.ToString();
            }

            String[] Field = { "FHlderExmptnType", "FHlderPanVerificatn", "FHlderUID", "FHlderITCircle", "ContactPan", "VerifyUser" };
            // Convert.ToString turns a null verification value into an empty string, so this field
            // needs no separate check. Six names, six values.
            String[] FieldValues = { ComboPanExempt1Value, Convert.ToString(ComboPanVerificatn1.Value), 
                                     TxtUIN1.Text.Trim(), TxtDistrict1.Text.Trim(),                                      
                                     "T", _UserID};

            oGenericXML = new GenericXML();
            oGenericXML.Update_XML(CDSLXMLPath, Field, FieldValues, "CDSLReg");
            #endregion

            oGenericXML = new GenericXML();
            // The values are read back after the write and match what NameAdrsNext returns, since
            // none of the seven is among the fields just written.
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            CbpContactPan.JSProperties["cpBindFrstHlder"] =
                DtSave.Tables[0].Rows[0]["TelOfc"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["TelRes"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FaxNo"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["MobileNo"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["EmailID"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHldrIsPanExmpt"].ToString() + "~" +
                DtSave.Tables[0].Rows[0]["FHlderPanNo"].ToString();

            CbpContactPan.JSProperties["cpSaveContactPan"] = "T";
        }

        if (Operation == "BindContactPanUnsaved")
        {
            oGenericXML = new GenericXML();
            DataSet Dt = oGenericXML.ReadXml(CDSLXMLPath);

            // Combos are assigned only when the stored text is non-empty, so an empty field leaves
            // the combo's current selection. Text boxes are always overwritten.
            if (Dt.Tables[0].Rows[0]["FHlderExmptnType"].ToString() != "")
            {
                ComboPanExempt1.Value = Dt.Tables[0].Rows[0]["FHlderExmptnType"].ToString();
            }
            if (Dt.Tables[0].Rows[0]["FHlderPanVerificatn"].ToString() != "")
            {
                ComboPanVerificatn1.Value = Dt.Tables[0].Rows[0]["FHlderPanVerificatn"].ToString();
            }
            TxtUIN1.Text = Dt.Tables[0].Rows[0]["FHlderUID"].ToString();
            TxtDistrict1.Text = Dt.Tables[0].Rows[0]["FHlderITCircle"].ToString();

            CbpContactPan.JSProperties["cpBindFrstHlder"] =
                     Dt.Tables[0].Rows[0]["TelOfc"].ToString() + "~" +
                     Dt.Tables[0].Rows[0]["TelRes"].ToString() + "~" +
                     Dt.Tables[0].Rows[0]["FaxNo"].ToString() + "~" +
                     Dt.Tables[0].Rows[0]["MobileNo"].ToString() + "~" +
                     Dt.Tables[0].Rows[0]["EmailID"].ToString() + "~" +
                     Dt.Tables[0].Rows[0]["FHldrIsPanExmpt"].ToString() + "~" +
                     Dt.Tables[0].Rows[0]["FHlderPanNo"].ToString();

            // ContactPan = "T" means this section was saved before.
            if (Dt.Tables[0].Rows[0]["ContactPan"].ToString() == "T")
            {
                CbpContactPan.JSProperties["cpSaveContactPan"] = "T";
            }
            else
            {
                CbpContactPan.JSProperties["cpContactPanUnSaved"] = "T";
            }
        }

    }
    #endregion

    #region CbpUserDefined
    /// <summary>
    /// Saves or loads the three user-defined text fields. Unlike the other panels it returns no
    /// read-only values, only the saved or unsaved flag.
    /// </summary>
    protected void CbpUserDefined_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
        CbpUserDefined.JSProperties["cpSaveUserFld"] = null;
        CbpUserDefined.JSProperties["cpUserFldUnSaved"] = null;
        String[] ParamList = e.Parameter.Split('~');
        String Operation = ParamList[0];

        if (Operation == "SaveUserField")
        {
            #region Update
            // Five names and five values: three user fields, the UserFld flag and VerifyUser.
            String[] Field = { "UserFld1", "UserFld2", "UserFld3", "UserFld", "VerifyUser" };
            String[] FieldValues = { TxtUsrTxt1.Text.Trim(), TxtUsrTxt2.Text.Trim(), TxtUsrTxt3.Text.Trim(),     
                                    "T", _UserID};

            oGenericXML = new GenericXML();
            oGenericXML.Update_XML(CDSLXMLPath, Field, FieldValues, "CDSLReg");
            #endregion

            CbpUserDefined.JSProperties["cpSaveUserFld"] = "T";
        }
        // Fills the three text boxes from the file, then reports the UserFld flag the same way the
        // other bind branches do.
        if (Operation == "BindUserFldUnSaved")
        {
            oGenericXML = new GenericXML();
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            TxtUsrTxt1.Text = DtSave.Tables[0].Rows[0]["UserFld1"].ToString();
            TxtUsrTxt2.Text = DtSave.Tables[0].Rows[0]["UserFld2"].ToString();
            TxtUsrTxt3.Text = DtSave.Tables[0].Rows[0]["UserFld3"].ToString();

            if (DtSave.Tables[0].Rows[0]["UserFld"].ToString() == "T")
            {
                CbpUserDefined.JSProperties["cpSaveUserFld"] = "T";
            }
            else
            {
                CbpUserDefined.JSProperties["cpUserFldUnSaved"] = "T";
            }
        }

    }
    #endregion

    #region CbpSecondAccountHlder
    /// <summary>
    /// Saves or loads the second holder's name, PAN and related fields together with the skip
    /// checkbox; the section flag written is SHlder.
    /// </summary>
    protected void CbpSecondAccountHlder_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
        CbpSecondAccountHlder.JSProperties["cpSaveScndAcntHlder"] = null;
        CbpSecondAccountHlder.JSProperties["cpScndAcntHlderUnSaved"] = null;
        String[] ParamList = e.Parameter.Split('~');
        String Operation = ParamList[0];

        if (Operation == "SaveScndAcntHlder")
        {
            // PanExempt is "Y" only when the Y radio is checked and "N" otherwise, including when
            // neither radio is checked. An unselected exemption combo is saved as empty.
            String PanExempt = "N";
            String PanExemptCategory = "";
            if (rdPanxmptY1.Checked)
                PanExempt = "Y";
            if (ComboPanExempt2.Value != null)
                PanExemptCategory = ComboPanExempt2.Value.ToString();

            #region Update
            String[] Field = {"SkipSHlder","SHlderTitle", "SHlderFName", "SHlderMName", "SHlderLName","SHlderSufx",
                              "SHlderFatherName", "SHldrIsPanExmpt", "SHlderExmptnType","SHlderPanNo", 
                              "SHlderPanVerificatn", "SHlderUID", "SHlderITCircle","SHlder","VerifyUser"};

            // CbSkip1.Value.ToString() is called without a null check, so the checkbox must carry
            // a value. Its text is what the bind branch later compares with "True". Fifteen names,
            // fifteen values.
            String[] FieldValues = { CbSkip1.Value.ToString(), TxtTitl2.Text.Trim(),TxtFName1.Text.Trim(), TxtMName1.Text.Trim(), TxtLName1.Text.Trim(), 
                           TxtSufx2.Text.Trim(),TxtFthrName1.Text.Trim(),
                            PanExempt, PanExemptCategory, TxtPan1.Text.Trim(), Convert.ToString(ComboPanVerificatn2.Value), 
                            TxtUIN2.Text.Trim(),TxtDistrict2.Text.Trim(),"T",
                             _UserID};

            oGenericXML = new GenericXML();
            oGenericXML.Update_XML(CDSLXMLPath, Field, FieldValues, "CDSLReg");
            #endregion

            CbpSecondAccountHlder.JSProperties["cpSaveScndAcntHlder"] = "T";

        }

        // Loads the second holder's fields from the file into the controls.
        if (Operation == "BindScndAcntHlderUnSaved")
        {
            oGenericXML = new GenericXML();
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            TxtTitl2.Text = DtSave.Tables[0].Rows[0]["SHlderTitle"].ToString();
            TxtFName1.Text = DtSave.Tables[0].Rows[0]["SHlderFName"].ToString();
            TxtMName1.Text = DtSave.Tables[0].Rows[0]["SHlderMName"].ToString();
            TxtLName1.Text = DtSave.Tables[0].Rows[0]["SHlderLName"].ToString();
            TxtSufx2.Text = DtSave.Tables[0].Rows[0]["SHlderSufx"].ToString();
            TxtFthrName1.Text = DtSave.Tables[0].Rows[0]["SHlderFatherName"].ToString();

            // Only "Y" or "N" change a radio; any other stored value leaves both radios as
            // rendered.
            if (DtSave.Tables[0].Rows[0]["SHldrIsPanExmpt"].ToString() == "Y")
            {
                rdPanxmptY1.Checked = true;
            }
            else if (DtSave.Tables[0].Rows[0]["SHldrIsPanExmpt"].ToString() == "N")
            {
                rdPanxmptN1.Checked = true;
            }
            if (DtSave.Tables[0].Rows[0]["SHlderExmptnType"].ToString() != "")
            {
                ComboPanExempt2.Value = DtSave.Tables[0].Rows[0]["SHlderExmptnType"].ToString();
            }
            TxtPan1.Text = DtSave.Tables[0].Rows[0]["SHlderPanNo"].ToString();
            if (DtSave.Tables[0].Rows[0]["SHlderPanVerificatn"].ToString() != "")
            {
                ComboPanVerificatn2.Value = DtSave.Tables[0].Rows[0]["SHlderPanVerificatn"].ToString();
            }
            TxtUIN2.Text = DtSave.Tables[0].Rows[0]["SHlderUID"].ToString();
            TxtDistrict2.Text = DtSave.Tables[0].Rows[0]["SHlderITCircle"].ToString();

            // The skip box is checked only when the stored text is exactly "True". It is never
            // unchecked here, so any other value leaves it as it was.
            if (DtSave.Tables[0].Rows[0]["SkipSHlder"].ToString() == "True")
            {
                CbSkip1.Checked = true;
            }

            // Besides this panel's own save, the product-details save also writes SHlder = "T".
            // This branch can therefore report the section saved after only the product details
            // were saved.
            if (DtSave.Tables[0].Rows[0]["SHlder"].ToString() == "T")
            {
                CbpSecondAccountHlder.JSProperties["cpSaveScndAcntHlder"] = "T";
            }
            else
            {
                CbpSecondAccountHlder.JSProperties["cpScndAcntHlderUnSaved"] = "T";
            }
        }


    }
    #endregion

    #region CbpThirdAccountHlder
    /// <summary>
    /// Same structure as the second-holder panel, using the third holder's controls and the
    /// SkipTHlder, THldrIsPanExmpt and THlder fields.
    /// </summary>
    protected void CbpThirdAccountHlder_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
        CbpThirdAccountHlder.JSProperties["cpSaveThirdAcntHlder"] = null;
        CbpThirdAccountHlder.JSProperties["cpThirdAcntHlderUnSaved"] = null;
        String[] ParamList = e.Parameter.Split('~');
        String Operation = ParamList[0];

        if (Operation == "SaveThirdAcntHlder")
        {
            String PanExempt = "N";
            String PanExemptCategory = "";
            if (rdPanxmptY2.Checked)
                PanExempt = "Y";
            if (ComboPanExempt3.Value != null)
                PanExemptCategory = ComboPanExempt3.Value.ToString();

            #region Update
            // Fifteen names and fifteen values, in the same order as the second-holder save.
            String[] Field = {"SkipTHlder","THlderTitle", "THlderFName", "THlderMName", "THlderLName","THlderSufx",
                              "THlderFatherName", "THldrIsPanExmpt", "THlderExmptnType","THlderPanNo", 
                              "THlderPanVerificatn", "THlderUID", "THlderITCircle","THlder","VerifyUser"};

            String[] FieldValues = { CbSkip2.Value.ToString(), TxtTitl3.Text.Trim(),TxtFName2.Text.Trim(), TxtMName2.Text.Trim(), TxtLName2.Text.Trim(), 
                           TxtSufx3.Text.Trim(),TxtFthrName2.Text.Trim(),
                            PanExempt, PanExemptCategory, TxtPan2.Text.Trim(), Convert.ToString(ComboPanVerificatn3.Value), 
                            TxtUIN3.Text.Trim(),TxtDistrict3.Text.Trim(), "T",_UserID};

            oGenericXML = new GenericXML();
            oGenericXML.Update_XML(CDSLXMLPath, Field, FieldValues, "CDSLReg");
            #endregion

            CbpThirdAccountHlder.JSProperties["cpSaveThirdAcntHlder"] = "T";
        }

        if (Operation == "BindThirdAcntHlderUnSaved")
        {
            oGenericXML = new GenericXML();
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            TxtTitl3.Text = DtSave.Tables[0].Rows[0]["THlderTitle"].ToString();
            TxtFName2.Text = DtSave.Tables[0].Rows[0]["THlderFName"].ToString();
            TxtMName2.Text = DtSave.Tables[0].Rows[0]["THlderMName"].ToString();
            TxtLName2.Text = DtSave.Tables[0].Rows[0]["THlderLName"].ToString();
            TxtSufx3.Text = DtSave.Tables[0].Rows[0]["THlderSufx"].ToString();
            TxtFthrName2.Text = DtSave.Tables[0].Rows[0]["THlderFatherName"].ToString();

            if (DtSave.Tables[0].Rows[0]["THldrIsPanExmpt"].ToString() == "Y")
            {
                rdPanxmptY2.Checked = true;
            }
            else if (DtSave.Tables[0].Rows[0]["THldrIsPanExmpt"].ToString() == "N")
            {
                rdPanxmptN2.Checked = true;
            }
            if (DtSave.Tables[0].Rows[0]["THlderExmptnType"].ToString() != "")
            {
                ComboPanExempt3.Value = DtSave.Tables[0].Rows[0]["THlderExmptnType"].ToString();
            }
            TxtPan2.Text = DtSave.Tables[0].Rows[0]["THlderPanNo"].ToString();
            if (DtSave.Tables[0].Rows[0]["THlderPanVerificatn"].ToString() != "")
            {
                ComboPanVerificatn3.Value = DtSave.Tables[0].Rows[0]["THlderPanVerificatn"].ToString();
            }
            TxtUIN3.Text = DtSave.Tables[0].Rows[0]["THlderUID"].ToString();
            TxtDistrict3.Text = DtSave.Tables[0].Rows[0]["THlderITCircle"].ToString();

            if (DtSave.Tables[0].Rows[0]["SkipTHlder"].ToString() == "True")
            {
                CbSkip2.Checked = true;
            }

            // THlder is also set to "T" by the product-details save, so this flag does not prove
            // this section's own save ran.
            if (DtSave.Tables[0].Rows[0]["THlder"].ToString() == "T")
            {
                CbpThirdAccountHlder.JSProperties["cpSaveThirdAcntHlder"] = "T";
            }
            else
            {
                CbpThirdAccountHlder.JSProperties["cpThirdAcntHlderUnSaved"] = "T";
            }
        }
    }
    #endregion

    #region CbpProductDtls
    /// <summary>
    /// Handles the product details section. Before reading the operation, every lookup list of the
    /// section is re-attached on each callback. SaveProductDtls writes sixty-five fields and
    /// returns read-only holder values plus formatted dates. BindProductDtlsUnSaved fills all
    /// controls and hidden value fields from the file.
    /// </summary>
    protected void CbpProductDtls_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
        // Both dates stay empty unless the file holds a value, so the client gets an empty slot
        // rather than a default.
        String MaturityDate = string.Empty;
        String RBIAprvlDate = string.Empty;

        CbpProductDtls.JSProperties["cpBindProductDtls"] = null;
        CbpProductDtls.JSProperties["cpSaveProductDtls"] = null;
        CbpProductDtls.JSProperties["cpProductDtlsUnSaved"] = null;
        oGenericMethod = new GenericMethod();
        // These three lists use query strings built by GenericMethod and go through the overload
        // that does not escape quotes. The lists below use the escaping overload.
        BindAjaxList(oGenericMethod.GetEducationData(), TxtEduDegree);
        BindAjaxList(oGenericMethod.GetGeographicalData(), TxtGeoCode);
        BindAjaxList(oGenericMethod.GetLanguageData(), TxtLang);
        // Each static-data list filters Master_CdslStaticDataCode by field name and returns at
        // most ten rows, with the description as TextField and 'id~typecode' as ValueField. The
        // beneficiary and dividend bank account type boxes share the same query.
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName='Staff / Relative Code' and CdslStaticData_Description like '%RequestLetter%'",
                    "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtStaffRel);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='Security Type' and CdslStaticData_Description like '%RequestLetter%'",
                    "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtSecAccess);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='BO Category' and CdslStaticData_Description like '%RequestLetter%'",
                    "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtBoCatg);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='Tax Deduction Status' and CdslStaticData_Description like '%RequestLetter%'",
                    "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtBenTaxStatus);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='Account Currency' and CdslStaticData_Description like '%RequestLetter%'",
                    "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtDividndCurncy);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='BO Status/Sub-Status' and CdslStaticData_Description like '%RequestLetter%'",
                    "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtBoSubstatus);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='BO Statement Cycle Code' and CdslStaticData_Description like '%RequestLetter%'",
                    "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtBOStatemntCycle);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='Bank account Type' and CdslStaticData_Description like '%RequestLetter%'",
                    "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtBENFBnkAcType);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='Bank account Type' and CdslStaticData_Description like '%RequestLetter%'",
                    "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtDIVNDBnkAcType);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='Clearing House Id' and CdslStaticData_Description like '%RequestLetter%'",
                    "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtClrngCorpID);
        // The currency boxes show 'name[symbol]' and keep only the currency id as value, without a
        // type code.
        BindAjaxList("Master_Currency",
                    "Top 10 Currency_Name+'['+ltrim(rtrim(Currency_Symbol))+']' TextField,Cast(Ltrim(Rtrim(Currency_ID)) as Varchar(10))ValueField", "", "", "", TxtBENFBnkCCY);
        BindAjaxList("Master_Currency",
                    "Top 10 Currency_Name+'['+ltrim(rtrim(Currency_Symbol))+']' TextField,Cast(Ltrim(Rtrim(Currency_ID)) as Varchar(10))ValueField", "", "", "", TxtDIVNDBnkCCY);

        // The operation is read only after all lists are attached, so every operation, even an
        // unknown one, re-attaches them.
        String[] ParamList = e.Parameter.Split('~');
        String Operation = ParamList[0];

        if (Operation == "SaveProductDtls")
        {
            #region Update
            // When smart card is "N", the card number and PIN boxes are cleared first, so the
            // values written below are empty. Value.ToString() here and on the other combos below
            // requires a selected value.
            if (ComboSmartCrd.Value.ToString() == "N")
            {
                TxtSmartCrd.Text = "";
                TxtSmrtCrdPin.Text = "";
            }

            // Sixty-five names matched by sixty-five values. DPIntrnlRefNo is always written
            // empty, and besides ProductDtls this save also sets SHlder and THlder to "T".
            String[] Field = { "DPIntrnlRefNo", "MaturityDt", "LifeStyle", "GeoCodeText", "GeoCodeValue","EducationText", 
                              "EducationValue", "BOFeeType", "LanguageText","LanguageValue", "Catagory4","Bank5", 
                              "RelativeText", "RelativeValue","StaffCode","RGESS","AnnualRpt","PSIFlag","ERDFlag","BSDACFlag",
                              "SecurityAccessText","SecurityAccessValue","BOCategoryText","BOCategoryValue","BOSettPlng",
                              "DBIFSC","RBIRefNo","RBIAprvlDt","SEBIRegNo","BenTaxDeductStatusText","BenTaxDeductStatusValue",
                              "SmartCardReq","SmartCardNo","SmartCardPin","ECS","ElectronicCnfrmatn","DividndCurncyText","DividndCurncyValue",
                              "GroupCode","BOSubStatusText","BOSubStatusValue","ClrngCorporatnIDText","ClrngCorporatnIDValue",
                              "ClrngMembrID","StckExchng","ConfrmatnWavd","TradngID","BOStatemntCycleText","BOStatemntCycleValue","BENFBnkCode",
                              "BENFBnkAcTypeText","BENFBnkAcTypeValue","BENFBnkAcNo","BENFBnkCCYText","BENFBnkCCYValue","DIVNDBnkAcTypeText",
                              "DIVNDBnkAcTypeValue","DIVNDBnkCode","DIVNDAcNo","DIVNDBnkCCYText","DIVNDBnkCCYValue","ProductDtls","SHlder","THlder","VerifyUser"};

            // Each text box supplies the display text and its _hidden field the code picked from
            // the lookup, so every lookup is stored as a Text and Value pair. Both date editors
            // are written as MM-dd-yyyy.
            String[] FieldValues = { "", 
                                    MaturityDt.Date.ToString("MM-dd-yyyy"), 
                                     TxtLifeStyle.Text.Trim(),TxtGeoCode.Text.Trim(), TxtGeoCode_hidden.Value,
                                     TxtEduDegree.Text.Trim(),TxtEduDegree_hidden.Value,TxtBoFee.Text.Trim(),
                                     TxtLang.Text.Trim(),TxtLang_hidden.Value,                                  
                                     TxtCatg4.Text.Trim(),TxtBnkOptn5.Text.Trim(),TxtStaffRel.Text.Trim(),
                                     TxtStaffRel_hidden.Value,TxtStafCode.Text.Trim(),
                                     ComboRGESS.Value.ToString(),ComboAnualReprt.Value.ToString(),
                                     ComboPledge.Value.ToString(),ComboRTA.Value.ToString(),ComboBSDA.Value.ToString(),
                                     TxtSecAccess.Text.Trim(),TxtSecAccess_hidden.Value,TxtBoCatg.Text.Trim(),TxtBoCatg_hidden.Value,
                                     ComboBOsett.Value.ToString(),TxtIFSC.Text.Trim(),TxtRBIRef.Text.Trim(),RBIaprvDt.Date.ToString("MM-dd-yyyy"),
                                     TxtSebiReg.Text.Trim(),TxtBenTaxStatus.Text.Trim(),TxtBenTaxStatus_hidden.Value,ComboSmartCrd.Value.ToString(),
                                     TxtSmartCrd.Text.Trim(),TxtSmrtCrdPin.Text.Trim(),ComboEcsMandate.Value.ToString(),TxtElectronicConfrmatn.Text.Trim(),
                                     TxtDividndCurncy.Text.Trim(), TxtDividndCurncy_hidden.Value,TxtGrpCode.Text.Trim(),TxtBoSubstatus.Text.Trim(),
                                     TxtBoSubstatus_hidden.Value,TxtClrngCorpID.Text.Trim(),TxtClrngCorpID_hidden.Value,
                                     TxtClrngMmbrID.Text.Trim(),TxtStckExchng.Text.Trim(),ComboConfrmatnWavd.Value.ToString(),TxtTtradngID.Text.Trim(),
                                     TxtBOStatemntCycle.Text.Trim(),TxtBOStatemntCycle_hidden.Value,TxtBENFBnkCode.Text.Trim(),
                                     TxtBENFBnkAcType.Text.Trim(),TxtBENFBnkAcType_hidden.Value,TxtBENFBnkAcNo.Text.Trim(),
                                     TxtBENFBnkCCY.Text.Trim(),TxtBENFBnkCCY_hidden.Value,TxtDIVNDBnkAcType.Text.Trim(),
                                     TxtDIVNDBnkAcType_hidden.Value,TxtDIVNDBnkCode.Text.Trim(),TxtDIVNDBnkAcNo.Text.Trim(),
                                     TxtDIVNDBnkCCY.Text.Trim(),TxtDIVNDBnkCCY_hidden.Value,"T","T","T",_UserID};

            oGenericXML = new GenericXML();
            oGenericXML.Update_XML(CDSLXMLPath, Field, FieldValues, "CDSLReg");
            #endregion

            oGenericXML = new GenericXML();
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            // The stored date text is parsed with the invariant culture, which reads MM-dd-yyyy
            // month first, and is then formatted back to MM-dd-yyyy. An empty field skips the
            // parse and leaves an empty slot.
            if (DtSave.Tables[0].Rows[0]["MaturityDt"].ToString() != "")
            {
                DateTime MaturityDate1 = Convert.ToDateTime(DtSave.Tables[0].Rows[0]["MaturityDt"].ToString(), CultureInfo.InvariantCulture);
                MaturityDate = MaturityDate1.ToString("MM-dd-yyyy");
            }
            if (DtSave.Tables[0].Rows[0]["RBIAprvlDt"].ToString() != "")
            {
                DateTime RBIAprvlDate1 = Convert.ToDateTime(DtSave.Tables[0].Rows[0]["RBIAprvlDt"].ToString(), CultureInfo.InvariantCulture);
                RBIAprvlDate = RBIAprvlDate1.ToString("MM-dd-yyyy");
            }
            // Eight '~'-joined values: DOB, gender, occupation, annual income, nationality and
            // status text, none of which this page writes, then the maturity and RBI approval
            // dates. DOB is sent as stored, without the reformatting the two dates get.
            CbpProductDtls.JSProperties["cpBindProductDtls"] = DtSave.Tables[0].Rows[0]["DOB"].ToString() + "~" +
                                DtSave.Tables[0].Rows[0]["GenderText"].ToString() + "~" +
                                DtSave.Tables[0].Rows[0]["OccupationText"].ToString() + "~" +
                                DtSave.Tables[0].Rows[0]["AnnualIncomeText"].ToString() + "~" +
                                DtSave.Tables[0].Rows[0]["NationalityText"].ToString() + "~" +
                                DtSave.Tables[0].Rows[0]["StatusText"].ToString() + "~" +
                                MaturityDate + "~" + RBIAprvlDate;

            CbpProductDtls.JSProperties["cpSaveProductDtls"] = 'T';
        }

        // Restores every control of the section from the file. Combos change only on a non-empty
        // stored value; text boxes always change.
        if (Operation == "BindProductDtlsUnSaved")
        {
            oGenericXML = new GenericXML();
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            if (DtSave.Tables[0].Rows[0]["MaturityDt"].ToString() != "")
            {
                DateTime MaturityDate1 = Convert.ToDateTime(DtSave.Tables[0].Rows[0]["MaturityDt"].ToString(), CultureInfo.InvariantCulture);
                MaturityDate = MaturityDate1.ToString("MM-dd-yyyy");
            }
            TxtLifeStyle.Text = DtSave.Tables[0].Rows[0]["LifeStyle"].ToString();
            TxtGeoCode.Text = DtSave.Tables[0].Rows[0]["GeoCodeText"].ToString();
            TxtEduDegree.Text = DtSave.Tables[0].Rows[0]["EducationText"].ToString();
            TxtBoFee.Text = DtSave.Tables[0].Rows[0]["BOFeeType"].ToString();
            TxtLang.Text = DtSave.Tables[0].Rows[0]["LanguageText"].ToString();
            TxtCatg4.Text = DtSave.Tables[0].Rows[0]["Catagory4"].ToString();
            TxtBnkOptn5.Text = DtSave.Tables[0].Rows[0]["Bank5"].ToString();
            TxtStaffRel.Text = DtSave.Tables[0].Rows[0]["RelativeText"].ToString();
            TxtStafCode.Text = DtSave.Tables[0].Rows[0]["StaffCode"].ToString();

            if (DtSave.Tables[0].Rows[0]["RGESS"].ToString() != "")
            {
                ComboRGESS.Value = DtSave.Tables[0].Rows[0]["RGESS"].ToString();
            }
            if (DtSave.Tables[0].Rows[0]["AnnualRpt"].ToString() != "")
            {
                ComboAnualReprt.Value = DtSave.Tables[0].Rows[0]["AnnualRpt"].ToString();
            }
            if (DtSave.Tables[0].Rows[0]["PSIFlag"].ToString() != "")
            {
                ComboPledge.Value = DtSave.Tables[0].Rows[0]["PSIFlag"].ToString();
            }
            if (DtSave.Tables[0].Rows[0]["ERDFlag"].ToString() != "")
            {
                ComboRTA.Value = DtSave.Tables[0].Rows[0]["ERDFlag"].ToString();
            }
            if (DtSave.Tables[0].Rows[0]["BSDACFlag"].ToString() != "")
            {
                ComboBSDA.Value = DtSave.Tables[0].Rows[0]["BSDACFlag"].ToString();
            }
            TxtSecAccess.Text = DtSave.Tables[0].Rows[0]["SecurityAccessText"].ToString();
            TxtBoCatg.Text = DtSave.Tables[0].Rows[0]["BOCategoryText"].ToString();
            if (DtSave.Tables[0].Rows[0]["BOSettPlng"].ToString() != "")
            {
                ComboBOsett.Value = DtSave.Tables[0].Rows[0]["BOSettPlng"].ToString();
            }
            TxtIFSC.Text = DtSave.Tables[0].Rows[0]["DBIFSC"].ToString();
            TxtRBIRef.Text = DtSave.Tables[0].Rows[0]["RBIRefNo"].ToString();
            if (DtSave.Tables[0].Rows[0]["RBIAprvlDt"].ToString() != "")
            {
                DateTime RBIAprvlDate1 = Convert.ToDateTime(DtSave.Tables[0].Rows[0]["RBIAprvlDt"].ToString(), CultureInfo.InvariantCulture);
                RBIAprvlDate = RBIAprvlDate1.ToString("MM-dd-yyyy");
            }
            TxtSebiReg.Text = DtSave.Tables[0].Rows[0]["SEBIRegNo"].ToString();
            TxtBenTaxStatus.Text = DtSave.Tables[0].Rows[0]["BenTaxDeductStatusText"].ToString();
            if (DtSave.Tables[0].Rows[0]["SmartCardReq"].ToString() != "")
            {
                ComboSmartCrd.Value = DtSave.Tables[0].Rows[0]["SmartCardReq"].ToString();
            }
            TxtSmartCrd.Text = DtSave.Tables[0].Rows[0]["SmartCardNo"].ToString();
            TxtSmrtCrdPin.Text = DtSave.Tables[0].Rows[0]["SmartCardPin"].ToString();
            if (DtSave.Tables[0].Rows[0]["ECS"].ToString() != "")
            {
                ComboEcsMandate.Value = DtSave.Tables[0].Rows[0]["ECS"].ToString();
            }
            TxtElectronicConfrmatn.Text = DtSave.Tables[0].Rows[0]["ElectronicCnfrmatn"].ToString();
            TxtDividndCurncy.Text = DtSave.Tables[0].Rows[0]["DividndCurncyText"].ToString();
            TxtGrpCode.Text = DtSave.Tables[0].Rows[0]["GroupCode"].ToString();
            TxtBoSubstatus.Text = DtSave.Tables[0].Rows[0]["BOSubStatusText"].ToString();
            TxtClrngCorpID.Text = DtSave.Tables[0].Rows[0]["ClrngCorporatnIDText"].ToString();
            TxtClrngMmbrID.Text = DtSave.Tables[0].Rows[0]["ClrngMembrID"].ToString();
            TxtStckExchng.Text = DtSave.Tables[0].Rows[0]["StckExchng"].ToString();
            if (DtSave.Tables[0].Rows[0]["ConfrmatnWavd"].ToString() != "")
            {
                ComboConfrmatnWavd.Value = DtSave.Tables[0].Rows[0]["ConfrmatnWavd"].ToString();
            }
            TxtTtradngID.Text = DtSave.Tables[0].Rows[0]["TradngID"].ToString();
            TxtBOStatemntCycle.Text = DtSave.Tables[0].Rows[0]["BOStatemntCycleText"].ToString();
            TxtBENFBnkCode.Text = DtSave.Tables[0].Rows[0]["BENFBnkCode"].ToString();
            TxtBENFBnkAcType.Text = DtSave.Tables[0].Rows[0]["BENFBnkAcTypeText"].ToString();
            TxtBENFBnkAcNo.Text = DtSave.Tables[0].Rows[0]["BENFBnkAcNo"].ToString();
            TxtBENFBnkCCY.Text = DtSave.Tables[0].Rows[0]["BENFBnkCCYText"].ToString();
            TxtDIVNDBnkAcType.Text = DtSave.Tables[0].Rows[0]["DIVNDBnkAcTypeText"].ToString();
            TxtDIVNDBnkCode.Text = DtSave.Tables[0].Rows[0]["DIVNDBnkCode"].ToString();
            TxtDIVNDBnkAcNo.Text = DtSave.Tables[0].Rows[0]["DIVNDAcNo"].ToString();
            TxtDIVNDBnkCCY.Text = DtSave.Tables[0].Rows[0]["DIVNDBnkCCYText"].ToString();

            #region Hidden

            // Hidden fields get back the lookup codes, restoring the Value half of each Text and
            // Value pair written by the save branch.
            TxtGeoCode_hidden.Value = DtSave.Tables[0].Rows[0]["GeoCodeValue"].ToString();
            TxtEduDegree_hidden.Value = DtSave.Tables[0].Rows[0]["EducationValue"].ToString();
            TxtLang_hidden.Value = DtSave.Tables[0].Rows[0]["LanguageValue"].ToString();
            TxtStaffRel_hidden.Value = DtSave.Tables[0].Rows[0]["RelativeValue"].ToString();
            TxtSecAccess_hidden.Value = DtSave.Tables[0].Rows[0]["SecurityAccessValue"].ToString();
            TxtBoCatg_hidden.Value = DtSave.Tables[0].Rows[0]["BOCategoryValue"].ToString();
            TxtBenTaxStatus_hidden.Value = DtSave.Tables[0].Rows[0]["BenTaxDeductStatusValue"].ToString();
            TxtDividndCurncy_hidden.Value = DtSave.Tables[0].Rows[0]["DividndCurncyValue"].ToString();
            TxtBoSubstatus_hidden.Value = DtSave.Tables[0].Rows[0]["BOSubStatusValue"].ToString();
            TxtClrngCorpID_hidden.Value = DtSave.Tables[0].Rows[0]["ClrngCorporatnIDValue"].ToString();
            TxtBOStatemntCycle_hidden.Value = DtSave.Tables[0].Rows[0]["BOStatemntCycleValue"].ToString();
            TxtBENFBnkAcType_hidden.Value = DtSave.Tables[0].Rows[0]["BENFBnkAcTypeValue"].ToString();
            TxtBENFBnkCCY_hidden.Value = DtSave.Tables[0].Rows[0]["BENFBnkCCYValue"].ToString();
            TxtDIVNDBnkAcType_hidden.Value = DtSave.Tables[0].Rows[0]["DIVNDBnkAcTypeValue"].ToString();
            TxtDIVNDBnkCCY_hidden.Value = DtSave.Tables[0].Rows[0]["DIVNDBnkCCYValue"].ToString();

            #endregion

            // Same eight-value layout and order as the save branch.
            CbpProductDtls.JSProperties["cpBindProductDtls"] = DtSave.Tables[0].Rows[0]["DOB"].ToString() + "~" +
                                DtSave.Tables[0].Rows[0]["GenderText"].ToString() + "~" +
                                DtSave.Tables[0].Rows[0]["OccupationText"].ToString() + "~" +
                                DtSave.Tables[0].Rows[0]["AnnualIncomeText"].ToString() + "~" +
                                DtSave.Tables[0].Rows[0]["NationalityText"].ToString() + "~" +
                                DtSave.Tables[0].Rows[0]["StatusText"].ToString() + "~" +
                                MaturityDate + "~" + RBIAprvlDate;

            // ProductDtls decides the reported state; it is written only by this panel's save.
            if (DtSave.Tables[0].Rows[0]["ProductDtls"].ToString() == "T")
            {
                CbpProductDtls.JSProperties["cpSaveProductDtls"] = "T";
            }
            else
            {
                CbpProductDtls.JSProperties["cpProductDtlsUnSaved"] = "T";
            }
        }

    }

    #endregion

    #region POADtls

    #region CbpPOADtls
    /// <summary>
    /// Saves or loads the POA section with its skip box. The from and to dates round-trip through
    /// MM-dd-yyyy text.
    /// </summary>
    protected void CbpPOADtls_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
        CbpPOADtls.JSProperties["cpSavePOADtls"] = null;
        CbpPOADtls.JSProperties["cpPOADtlsUnSaved"] = null;

        String[] ParamList = e.Parameter.Split('~');
        String Operation = ParamList[0];

        // Save writes the section's values with POADtls = "T"; the client learns of success only
        // through cpSavePOADtls.
        if (Operation == "SavePOADtls")
        {
            #region Update
            String[] Field = { "SkipPOA", "POAIDText", "POAIDValue", "POARegNo", "PurposeCode", "GPABPA","FrmDt","ToDt", 
                                "POAUserFld1","POAUserFld2", "Remarks", "POADtls","VerifyUser"};

            // Thirteen names and thirteen values. ComboPurposeCode and ComboGpaBpa need a selected
            // value because ToString is called on them directly.
            String[] FieldValues = { CbSkip3.Value.ToString(), TxtPoaId.Text.Trim(),TxtPoaId_hidden.Value,TxtPoaRegNo.Text.Trim(),ComboPurposeCode.Value.ToString(), 
                                     ComboGpaBpa.Value.ToString(),
                                     FormDt.Date.ToString("MM-dd-yyyy"),ToDt.Date.ToString("MM-dd-yyyy"),
                                      TxtUsrFld1.Text.Trim(),TxtUsrFld2.Text.Trim(), TxtRemarks.Text.Trim(),
                                     "T",_UserID};

            oGenericXML = new GenericXML();
            oGenericXML.Update_XML(CDSLXMLPath, Field, FieldValues, "CDSLReg");
            #endregion

            CbpPOADtls.JSProperties["cpSavePOADtls"] = "T";
        }
        // Restores the text boxes and hidden POA id always, but the combos and dates only when
        // their stored values are non-empty.
        if (Operation == "BindPoaDtlsUnSaved")
        {
            oGenericXML = new GenericXML();
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            TxtPoaId.Text = DtSave.Tables[0].Rows[0]["POAIDText"].ToString();
            TxtPoaId_hidden.Value = DtSave.Tables[0].Rows[0]["POAIDValue"].ToString();
            TxtPoaRegNo.Text = DtSave.Tables[0].Rows[0]["POARegNo"].ToString();
            if (DtSave.Tables[0].Rows[0]["PurposeCode"].ToString() != "")
            {
                ComboPurposeCode.Value = DtSave.Tables[0].Rows[0]["PurposeCode"].ToString();
            }
            if (DtSave.Tables[0].Rows[0]["GPABPA"].ToString() != "")
            {
                ComboGpaBpa.Value = DtSave.Tables[0].Rows[0]["GPABPA"].ToString();
            }
            // A date is assigned only when one is stored; otherwise the editor keeps its current
            // value.
            if (DtSave.Tables[0].Rows[0]["FrmDt"].ToString() != "")
            {
                FormDt.Date = Convert.ToDateTime(DtSave.Tables[0].Rows[0]["FrmDt"], CultureInfo.InvariantCulture);
            }
            if (DtSave.Tables[0].Rows[0]["ToDt"].ToString() != "")
            {
                ToDt.Date = Convert.ToDateTime(DtSave.Tables[0].Rows[0]["ToDt"], CultureInfo.InvariantCulture);
            }
            TxtUsrFld1.Text = DtSave.Tables[0].Rows[0]["POAUserFld1"].ToString();
            TxtUsrFld2.Text = DtSave.Tables[0].Rows[0]["POAUserFld2"].ToString();
            TxtRemarks.Text = DtSave.Tables[0].Rows[0]["Remarks"].ToString();

            // As with the other skip boxes, only the exact text "True" checks it, and nothing here
            // unchecks it.
            if (DtSave.Tables[0].Rows[0]["SkipPOA"].ToString() == "True")
            {
                CbSkip3.Checked = true;
            }

            if (DtSave.Tables[0].Rows[0]["POADtls"].ToString() == "T")
            {
                CbpPOADtls.JSProperties["cpSavePOADtls"] = "T";
            }
            else
            {
                CbpPOADtls.JSProperties["cpPOADtlsUnSaved"] = "T";
            }
        }
    }
    #endregion

    #endregion

    #region NomineeNameAdrs

    #region CbpNomineeNameAdrs
    /// <summary>
    /// Saves or loads the nominee's name, address, contact and identity fields. Both paths send the
    /// nominee's date of birth back as 'date~', defaulting to GenericMethod.GetDate() when the file
    /// holds none.
    /// </summary>
    protected void CbpNomineeNameAdrs_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
        CbpNomineeNameAdrs.JSProperties["cpBindNomineeDOB"] = null;
        CbpNomineeNameAdrs.JSProperties["cpSaveNomineeNameAdrs"] = null;
        CbpNomineeNameAdrs.JSProperties["cpNomineeNameAdrsUnSaved"] = null;

        oGenericMethod = new GenericMethod();
        // The default for the DOB reply is the current date from GenericMethod.GetDate(),
        // formatted MM-dd-yyyy; it is replaced only by a non-empty stored NomineeDOB.
        String NomineeDOB = oGenericMethod.GetDate().ToString("MM-dd-yyyy");
        String[] ParamList = e.Parameter.Split('~');
        String Operation = ParamList[0];

        if (Operation == "SaveNomineeNameAdrs")
        {
            #region Update
            String[] Field = { "SkipNominee", "NomineeTitle", "NomineeFName", "NomineeMName", "NomineeLName", "NomineeSufx",
                               "NomineeFatherName", "NomineeDOB", "NomineeAdrs1", "NomineeAdrs2", "NomineeAdrs3", "NomineeCity", 
                               "NomineePin", "NomineeState", "NomineeCountry",  "NomineeTelOfc", "NomineeTelRes", "NomineeFaxNo", 
                               "NomineeMobileNo", "NomineeEmailID","NomineePanNo", "NomineeUID", "NomineeITCircle","NomineeNameAdrs","VerifyUser"};

            // Twenty-five names and twenty-five values. City, state and country are saved as the
            // Value of the combos bound in Page_Load, and each of those combos needs a selected
            // value.
            String[] FieldValues = { CbSkip4.Value.ToString(), TxtTitl4.Text.Trim(),TxtFName3.Text.Trim(), TxtMName3.Text.Trim(), 
                                     TxtLName3.Text.Trim(), TxtSufx4.Text.Trim(),TxtFthrName3.Text.Trim(),
                                     dobDt1.Date.ToString("MM-dd-yyyy"),
                                     TxtNomineeAdrs1.Text.Trim(),TxtNomineeAdrs2.Text.Trim(),TxtNomineeAdrs3.Text.Trim(),
                                     ComboNomineeCity.Value.ToString(),
                                     TxtNomineePin.Text.Trim(),ComboNomineeState.Value.ToString(),ComboNomineeCountry.Value.ToString(),
                                     TxtTelOfc1.Text.Trim(),TxtTelRes1.Text.Trim(),                         
                                     TxtFaxNo1.Text.Trim(),TxtMobileNo1.Text.Trim(), TxtEmailID1.Text.Trim(), TxtPan3.Text.Trim(),     
                                     TxtUIN4.Text.Trim(),TxtDistrict4.Text.Trim(),"T",_UserID};

            oGenericXML = new GenericXML();
            oGenericXML.Update_XML(CDSLXMLPath, Field, FieldValues, "CDSLReg");
            #endregion

            // The DOB is read back from the file after the write, so the reply reflects what was
            // stored.
            oGenericXML = new GenericXML();
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            if (DtSave.Tables[0].Rows[0]["NomineeDOB"].ToString() != "")
            {
                DateTime NomineeDOB1 = Convert.ToDateTime(DtSave.Tables[0].Rows[0]["NomineeDOB"].ToString(), CultureInfo.InvariantCulture);
                NomineeDOB = NomineeDOB1.ToString("MM-dd-yyyy");
            }
            // The trailing '~' is part of the reply format for all three DOB properties in this
            // page.
            CbpNomineeNameAdrs.JSProperties["cpBindNomineeDOB"] = NomineeDOB + "~";
            CbpNomineeNameAdrs.JSProperties["cpSaveNomineeNameAdrs"] = "T";
        }

        // Restores the nominee controls. The DOB goes to the client through cpBindNomineeDOB and
        // is not set on dobDt1 here.
        if (Operation == "NomineeNameAdrsUnSaved")
        {
            oGenericXML = new GenericXML();
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);

            if (DtSave.Tables[0].Rows[0]["SkipNominee"].ToString() == "True")
            {
                CbSkip4.Checked = true;
            }
            TxtTitl4.Text = DtSave.Tables[0].Rows[0]["NomineeTitle"].ToString();
            TxtFName3.Text = DtSave.Tables[0].Rows[0]["NomineeFName"].ToString();
            TxtMName3.Text = DtSave.Tables[0].Rows[0]["NomineeMName"].ToString();
            TxtLName3.Text = DtSave.Tables[0].Rows[0]["NomineeLName"].ToString();
            TxtSufx4.Text = DtSave.Tables[0].Rows[0]["NomineeSufx"].ToString();
            TxtFthrName3.Text = DtSave.Tables[0].Rows[0]["NomineeFatherName"].ToString();
            TxtNomineeAdrs1.Text = DtSave.Tables[0].Rows[0]["NomineeAdrs1"].ToString();
            TxtNomineeAdrs2.Text = DtSave.Tables[0].Rows[0]["NomineeAdrs2"].ToString();
            TxtNomineeAdrs3.Text = DtSave.Tables[0].Rows[0]["NomineeAdrs3"].ToString();

            // City, state and country combos keep their current selection when the stored value is
            // empty.
            if (DtSave.Tables[0].Rows[0]["NomineeCity"].ToString() != "")
            {
                ComboNomineeCity.Value = DtSave.Tables[0].Rows[0]["NomineeCity"].ToString();
            }
            TxtNomineePin.Text = DtSave.Tables[0].Rows[0]["NomineePin"].ToString();
            if (DtSave.Tables[0].Rows[0]["NomineeState"].ToString() != "")
            {
                ComboNomineeState.Value = DtSave.Tables[0].Rows[0]["NomineeState"].ToString();
            }
            if (DtSave.Tables[0].Rows[0]["NomineeCountry"].ToString() != "")
            {
                ComboNomineeCountry.Value = DtSave.Tables[0].Rows[0]["NomineeCountry"].ToString();
            }
            TxtTelOfc1.Text = DtSave.Tables[0].Rows[0]["NomineeTelOfc"].ToString();
            TxtTelRes1.Text = DtSave.Tables[0].Rows[0]["NomineeTelRes"].ToString();
            TxtFaxNo1.Text = DtSave.Tables[0].Rows[0]["NomineeFaxNo"].ToString();
            TxtMobileNo1.Text = DtSave.Tables[0].Rows[0]["NomineeMobileNo"].ToString();
            TxtEmailID1.Text = DtSave.Tables[0].Rows[0]["NomineeEmailID"].ToString();
            TxtPan3.Text = DtSave.Tables[0].Rows[0]["NomineePanNo"].ToString();
            TxtUIN4.Text = DtSave.Tables[0].Rows[0]["NomineeUID"].ToString();
            TxtDistrict4.Text = DtSave.Tables[0].Rows[0]["NomineeITCircle"].ToString();
            // Parsed and reformatted as in the save branch; an empty stored DOB leaves the current
            // date in the reply.
            if (DtSave.Tables[0].Rows[0]["NomineeDOB"].ToString() != "")
            {
                NomineeDOB = Convert.ToDateTime(DtSave.Tables[0].Rows[0]["NomineeDOB"].ToString(), CultureInfo.InvariantCulture).ToString("MM-dd-yyyy");
            }
            CbpNomineeNameAdrs.JSProperties["cpBindNomineeDOB"] = NomineeDOB + "~";

            if (DtSave.Tables[0].Rows[0]["NomineeNameAdrs"].ToString() == "T")
            {
                CbpNomineeNameAdrs.JSProperties["cpSaveNomineeNameAdrs"] = "T";
            }
            else
            {
                CbpNomineeNameAdrs.JSProperties["cpNomineeNameAdrsUnSaved"] = "T";
            }
        }
    }
    #endregion

    #endregion

    #region GurdianNameAdrs

    #region CbpGurdianNameAdrs
    /// <summary>
    /// Same pattern as the nominee panel for the guardian fields, with GurdianDOB as the returned
    /// date.
    /// </summary>
    protected void CbpGurdianNameAdrs_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
        CbpGurdianNameAdrs.JSProperties["cpSaveGurdianNameAdrs"] = null;
        CbpGurdianNameAdrs.JSProperties["cpGurdianNameAdrsUnSaved"] = null;
        CbpGurdianNameAdrs.JSProperties["cpBindGurdianDOB"] = null;

        oGenericMethod = new GenericMethod();
        // The current date is the default guardian DOB reply, replaced only by a non-empty stored
        // value.
        String GurdianDOB = oGenericMethod.GetDate().ToString("MM-dd-yyyy");
        String[] ParamList = e.Parameter.Split('~');
        String Operation = ParamList[0];

        if (Operation == "SaveGurdianNameAdrs")
        {
            #region Update
            String[] Field = { "SkipGurdian", "GurdianTitle", "GurdianFName", "GurdianMName", "GurdianLName", "GurdianSufx", 
                               "GurdianFatherName", "GurdianDOB", "GurdianAdrs1", "GurdianAdrs2", "GurdianAdrs3", "GurdianCity", 
                               "GurdianPin", "GurdianState", "GurdianCountry", "GurdianTelOfc", "GurdianTelRes",                                
                               "GurdianFaxNo", "GurdianMobileNo", "GurdianEmailID","GurdianPanNo","GurdianUID", "GurdianITCircle","GurdianNameAdrs","VerifyUser"};

            // Twenty-five names and values in the same order as the nominee save, using the
            // guardian controls and dobDt2.
            String[] FieldValues = { CbSkip5.Value.ToString(), TxtTitl5.Text.Trim(), TxtFName4.Text.Trim(), TxtMName4.Text.Trim(), TxtLName4.Text.Trim(),
                                     TxtSufx5.Text.Trim(), TxtFthrName4.Text.Trim(),
                                     dobDt2.Date.ToString("MM-dd-yyyy"),
                                     TxtGurdianAdrs1.Text.Trim(), TxtGurdianAdrs2.Text.Trim(),TxtGurdianAdrs3.Text.Trim(),
                                     ComboGurdianCity.Value.ToString(), TxtGurdianPin.Text.Trim(),ComboGurdianState.Value.ToString(),
                                     ComboGurdianCountry.Value.ToString(),TxtTelOfc2.Text.Trim(),TxtTelRes2.Text.Trim(),
                                     TxtFaxNo2.Text.Trim(),TxtMobileNo2.Text.Trim(),TxtEmailID2.Text.Trim(),TxtPan4.Text.Trim(),
                                     TxtUIN5.Text.Trim(),TxtDistrict5.Text.Trim(),"T",_UserID};

            oGenericXML = new GenericXML();
            oGenericXML.Update_XML(CDSLXMLPath, Field, FieldValues, "CDSLReg");
            #endregion

            // Reads back through the same GenericXML instance that just wrote.
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            if (DtSave.Tables[0].Rows[0]["GurdianDOB"].ToString() != "")
            {
                DateTime GurdianDOB1 = Convert.ToDateTime(DtSave.Tables[0].Rows[0]["GurdianDOB"].ToString(), CultureInfo.InvariantCulture);
                GurdianDOB = GurdianDOB1.ToString("MM-dd-yyyy");
            }
            CbpGurdianNameAdrs.JSProperties["cpBindGurdianDOB"] = GurdianDOB + "~";
            CbpGurdianNameAdrs.JSProperties["cpSaveGurdianNameAdrs"] = "T";
        }

        // Restores the guardian controls. The DOB reaches the client only through
        // cpBindGurdianDOB, not through dobDt2.
        if (Operation == "GurdianNameAdrsUnSaved")
        {
            oGenericXML = new GenericXML();
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            if (DtSave.Tables[0].Rows[0]["SkipGurdian"].ToString() == "True")
            {
                CbSkip5.Checked = true;
            }
            TxtTitl5.Text = DtSave.Tables[0].Rows[0]["GurdianTitle"].ToString();
            TxtFName4.Text = DtSave.Tables[0].Rows[0]["GurdianFName"].ToString();
            TxtMName4.Text = DtSave.Tables[0].Rows[0]["GurdianMName"].ToString();
            TxtLName4.Text = DtSave.Tables[0].Rows[0]["GurdianLName"].ToString();
            TxtSufx5.Text = DtSave.Tables[0].Rows[0]["GurdianSufx"].ToString();
            TxtFthrName4.Text = DtSave.Tables[0].Rows[0]["GurdianFatherName"].ToString();
            TxtGurdianAdrs1.Text = DtSave.Tables[0].Rows[0]["GurdianAdrs1"].ToString();
            TxtGurdianAdrs2.Text = DtSave.Tables[0].Rows[0]["GurdianAdrs2"].ToString();
            TxtGurdianAdrs3.Text = DtSave.Tables[0].Rows[0]["GurdianAdrs3"].ToString();
            if (DtSave.Tables[0].Rows[0]["GurdianCity"].ToString() != "")
            {
                ComboGurdianCity.Value = DtSave.Tables[0].Rows[0]["GurdianCity"].ToString();
            }
            TxtGurdianPin.Text = DtSave.Tables[0].Rows[0]["GurdianPin"].ToString();
            if (DtSave.Tables[0].Rows[0]["GurdianState"].ToString() != "")
            {
                ComboGurdianState.Value = DtSave.Tables[0].Rows[0]["GurdianState"].ToString();
            }
            if (DtSave.Tables[0].Rows[0]["GurdianCountry"].ToString() != "")
            {
                ComboGurdianCountry.Value = DtSave.Tables[0].Rows[0]["GurdianCountry"].ToString();
            }
            TxtTelOfc2.Text = DtSave.Tables[0].Rows[0]["GurdianTelOfc"].ToString();
            TxtTelRes2.Text = DtSave.Tables[0].Rows[0]["GurdianTelRes"].ToString();
            TxtFaxNo2.Text = DtSave.Tables[0].Rows[0]["GurdianFaxNo"].ToString();
            TxtMobileNo2.Text = DtSave.Tables[0].Rows[0]["GurdianMobileNo"].ToString();
            TxtEmailID2.Text = DtSave.Tables[0].Rows[0]["GurdianEmailID"].ToString();
            TxtPan4.Text = DtSave.Tables[0].Rows[0]["GurdianPanNo"].ToString();
            TxtUIN5.Text = DtSave.Tables[0].Rows[0]["GurdianUID"].ToString();
            TxtDistrict5.Text = DtSave.Tables[0].Rows[0]["GurdianITCircle"].ToString();
            if (DtSave.Tables[0].Rows[0]["GurdianDOB"].ToString() != "")
            {
                GurdianDOB = Convert.ToDateTime(DtSave.Tables[0].Rows[0]["GurdianDOB"].ToString(), CultureInfo.InvariantCulture).ToString("MM-dd-yyyy");
            }
            CbpGurdianNameAdrs.JSProperties["cpBindGurdianDOB"] = GurdianDOB + "~";

            // GurdianNameAdrs decides the reported state.
            if (DtSave.Tables[0].Rows[0]["GurdianNameAdrs"].ToString() == "T")
            {
                CbpGurdianNameAdrs.JSProperties["cpSaveGurdianNameAdrs"] = "T";
            }
            else
            {
                CbpGurdianNameAdrs.JSProperties["cpGurdianNameAdrsUnSaved"] = "T";
            }
        }
    }
    #endregion



    #endregion

    #region NomGurdianNameAdrs

    #region CbpNomGurdianNameAdrs
    /// <summary>
    /// Same pattern again for the nominee's guardian. It also resets cpSaveAll on the POA panel.
    /// </summary>
    protected void CbpNomGurdianNameAdrs_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
        CbpNomGurdianNameAdrs.JSProperties["cpBindNomGurdianDOB"] = null;
        CbpNomGurdianNameAdrs.JSProperties["cpSaveNomGurdianNameAdrs"] = null;
        CbpNomGurdianNameAdrs.JSProperties["cpNomGurdianNameAdrsUnSaved"] = null;
        // This clears a property that belongs to CbpPOADtls, not to this panel.
        CbpPOADtls.JSProperties["cpSaveAll"] = null;

        oGenericMethod = new GenericMethod();
        // The current date is the default reply when no NomGurdianDOB is stored.
        String NomGurdianDOB = oGenericMethod.GetDate().ToString("MM-dd-yyyy");
        String[] ParamList = e.Parameter.Split('~');
        String Operation = ParamList[0];

        if (Operation == "SaveNomGurdianNameAdrs")
        {
            #region Update
            String[] Field = { "SkipNomGurdian", "NomGurdianTitle", "NomGurdianFName", "NomGurdianMName", "NomGurdianLName", "NomGurdianSufx", 
                                "NomGurdianFatherName", "NomGurdianDOB", "NomGurdianAdrs1", "NomGurdianAdrs2", "NomGurdianAdrs3", "NomGurdianCity", 
                               "NomGurdianPin", "NomGurdianState", "NomGurdianCountry", "NomGurdianTelOfc", "NomGurdianTelRes",                                 
                               "NomGurdianFaxNo", "NomGurdianMobileNo", "NomGurdianEmailID","NomGurdianPanNo","NomGurdianUID", "NomGurdianITCircle","NomGurdianNameAdrs","VerifyUser"};

            // Twenty-five names and values in the same order as the nominee save, using the
            // nominee-guardian controls and dobDt3.
            String[] FieldValues = { CbSkip6.Value.ToString(), TxtTitl6.Text.Trim(), TxtFName5.Text.Trim(), TxtMName5.Text.Trim(), TxtLName5.Text.Trim(),
                                     TxtSufx6.Text.Trim(), TxtFthrName5.Text.Trim(),
                                     dobDt3.Date.ToString("MM-dd-yyyy"),
                                     TxtNomGurdianAdrs1.Text.Trim(), TxtNomGurdianAdrs2.Text.Trim(), TxtNomGurdianAdrs3.Text.Trim(),
                                     ComboNomGurdianCity.Value.ToString(), 
                                     TxtNomGurdianPin.Text.Trim(), ComboNomGurdianState.Value.ToString(), ComboNomGurdianCountry.Value.ToString(),
                                     TxtTelOfc3.Text.Trim(), TxtTelRes3.Text.Trim() ,TxtFaxNo3.Text.Trim(),TxtMobileNo3.Text.Trim(), TxtEmailID3.Text.Trim(),
                                     TxtPan5.Text.Trim(),
                                     TxtUIN6.Text.Trim(),TxtDistrict6.Text.Trim(),"T",_UserID};

            oGenericXML = new GenericXML();
            oGenericXML.Update_XML(CDSLXMLPath, Field, FieldValues, "CDSLReg");
            #endregion

            // Read back through the instance created for the write, as in the guardian panel.
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            if (DtSave.Tables[0].Rows[0]["NomGurdianDOB"].ToString() != "")
            {
                DateTime NomGurdianDOB1 = Convert.ToDateTime(DtSave.Tables[0].Rows[0]["NomGurdianDOB"].ToString(), CultureInfo.InvariantCulture);
                NomGurdianDOB = NomGurdianDOB1.ToString("MM-dd-yyyy");
            }
            CbpNomGurdianNameAdrs.JSProperties["cpBindNomGurdianDOB"] = NomGurdianDOB + "~";
            CbpNomGurdianNameAdrs.JSProperties["cpSaveNomGurdianNameAdrs"] = "T";
        }

        // Restores the nominee-guardian controls; the DOB goes to the client only through
        // cpBindNomGurdianDOB.
        if (Operation == "NomGurdianNameAdrsUnSaved")
        {
            oGenericXML = new GenericXML();
            DataSet DtSave = oGenericXML.ReadXml(CDSLXMLPath);
            if (DtSave.Tables[0].Rows[0]["SkipNomGurdian"].ToString() == "True")
            {
                CbSkip6.Checked = true;
            }
            TxtTitl6.Text = DtSave.Tables[0].Rows[0]["NomGurdianTitle"].ToString();
            TxtFName5.Text = DtSave.Tables[0].Rows[0]["NomGurdianFName"].ToString();
            TxtMName5.Text = DtSave.Tables[0].Rows[0]["NomGurdianMName"].ToString();
            TxtLName5.Text = DtSave.Tables[0].Rows[0]["NomGurdianLName"].ToString();
            TxtSufx6.Text = DtSave.Tables[0].Rows[0]["NomGurdianSufx"].ToString();
            TxtFthrName5.Text = DtSave.Tables[0].Rows[0]["NomGurdianFatherName"].ToString();
            TxtNomGurdianAdrs1.Text = DtSave.Tables[0].Rows[0]["NomGurdianAdrs1"].ToString();
            TxtNomGurdianAdrs2.Text = DtSave.Tables[0].Rows[0]["NomGurdianAdrs2"].ToString();
            TxtNomGurdianAdrs3.Text = DtSave.Tables[0].Rows[0]["NomGurdianAdrs3"].ToString();
            ComboNomGurdianCity.Value = DtSave.Tables[0].Rows[0]["NomGurdianCity"].ToString();
            TxtNomGurdianPin.Text = DtSave.Tables[0].Rows[0]["NomGurdianPin"].ToString();
            if (DtSave.Tables[0].Rows[0]["NomGurdianState"].ToString() != "")
            {
                ComboNomGurdianState.Value = DtSave.Tables[0].Rows[0]["NomGurdianState"].ToString();
            }
            if (DtSave.Tables[0].Rows[0]["NomGurdianCountry"].ToString() != "")
            {
                ComboNomGurdianCountry.Value = DtSave.Tables[0].Rows[0]["NomGurdianCountry"].ToString();
            }
            TxtTelOfc3.Text = DtSave.Tables[0].Rows[0]["NomGurdianTelOfc"].ToString();
            TxtTelRes3.Text = DtSave.Tables[0].Rows[0]["NomGurdianTelRes"].ToString();
            TxtFaxNo3.Text = DtSave.Tables[0].Rows[0]["NomGurdianFaxNo"].ToString();
            TxtMobileNo3.Text = DtSave.Tables[0].Rows[0]["NomGurdianMobileNo"].ToString();
            TxtEmailID3.Text = DtSave.Tables[0].Rows[0]["NomGurdianEmailID"].ToString();
            TxtPan5.Text = DtSave.Tables[0].Rows[0]["NomGurdianPanNo"].ToString();
            TxtUIN6.Text = DtSave.Tables[0].Rows[0]["NomGurdianUID"].ToString();
            TxtDistrict6.Text = DtSave.Tables[0].Rows[0]["NomGurdianITCircle"].ToString();
            if (DtSave.Tables[0].Rows[0]["NomGurdianDOB"].ToString() != "")
            {
                NomGurdianDOB = Convert.ToDateTime(DtSave.Tables[0].Rows[0]["NomGurdianDOB"].ToString(), CultureInfo.InvariantCulture).ToString("MM-dd-yyyy");
            }
            CbpNomGurdianNameAdrs.JSProperties["cpBindNomGurdianDOB"] = NomGurdianDOB + "~";

            if (DtSave.Tables[0].Rows[0]["NomGurdianNameAdrs"].ToString() == "T")
            {
                CbpNomGurdianNameAdrs.JSProperties["cpSaveNomGurdianNameAdrs"] = "T";
            }
            else
            {
                CbpNomGurdianNameAdrs.JSProperties["cpNomGurdianNameAdrsUnSaved"] = "T";
            }
        }
    }
    #endregion

    #endregion

    #region Compare Controls

    #region CbpCompare

    /// <summary>
    /// Compares the current verifying file with the other profile type's file and reports which
    /// page elements match. It does nothing unless the operation is BindCompareControls and the
    /// session path contains "Verifying".
    /// </summary>
    protected void CbpCompare_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
        CbpCompare.JSProperties["cpMatchControls"] = null;
        CbpCompare.JSProperties["cpMisMatchControls"] = null;
        CbpCompare.JSProperties["cpCompareControls"] = null;

        String[] ParamList = e.Parameter.Split('~');
        String Operation = ParamList[0];
        // CDSLXMLPath.Contains is called directly, so the session path must already be set when
        // this callback runs.
        if (Operation == "BindCompareControls" && CDSLXMLPath.Contains("Verifying"))
        {
            // Keeps only the text after the last '/'. For example,
            // ../CDSLDoc/CDSLReg_12_7_C_Verifying gives CDSLReg_12_7_C_Verifying.
            String VerifyingFile = CDSLXMLPath.Substring(CDSLXMLPath.LastIndexOf('/') + 1);
            String ComparedControls = CompareDataFromXml(VerifyingFile);

            // The result has the form 'matches!mismatches', each part a list of element ids that
            // each end in '~'. Index 0 goes out as the matched list.
            CbpCompare.JSProperties["cpMatchControls"] = ComparedControls.Split('!')[0];
            // When the mismatch part is blank, cpCompareControls is "F" and cpMisMatchControls
            // stays null; otherwise both are set and the flag is "T". An empty result is just "!",
            // which takes the "F" path.
            if (ComparedControls.Split('!')[1].Trim() != string.Empty)
            {
                CbpCompare.JSProperties["cpMisMatchControls"] = ComparedControls.Split('!')[1];
                CbpCompare.JSProperties["cpCompareControls"] = "T";
            }
            else
            {
                CbpCompare.JSProperties["cpCompareControls"] = "F";
            }
        }
    }

    #endregion

    #region CompareDataFromXml
    /// <summary>
    /// Builds the merged XML of both files and passes it, with fixed parameters, to the stored
    /// procedure CDSL_VerifyDPAccount. The first row of the procedure's first table is then turned
    /// into two lists of page element ids: those whose column is "Red" and all others.
    /// </summary>
    protected string CompareDataFromXml(string fileName)
    {
        #region Get Xml Files Data
        // This is an empty string when no counterpart file exists, and it is still passed to the
        // procedure.
        String XmlFiles = GetComparedXmlFilesData(fileName);
        #endregion

        #region Call StoreProcedure On XmlFiles

        // Each parameter is one string of the form 'name|db type|size|value|direction' for
        // GenericStoreProcedure; there are six, all input.
        string[] Procedure = new string[6];
        // CallBy is fixed to DoubleVerifyDetail for every comparison this page runs.
        Procedure[0] = "CallBy|" + GenericStoreProcedure.ParamDBType.VarcharKey + "|100|" + "DoubleVerifyDetail" + "|" + GenericStoreProcedure.ParamType.In;
        // Both date parameters carry the fixed literal shown, not any value from the form.
        Procedure[1] = "FromDate|" + GenericStoreProcedure.ParamDBType.Datetime + "|30|1900-01-01" + "|" + GenericStoreProcedure.ParamType.In;
        Procedure[2] = "ToDate|" + GenericStoreProcedure.ParamDBType.Datetime + "|30|1900-01-01" + "|" + GenericStoreProcedure.ParamType.In;
        // FormNo comes from the frm query value of this request, and is empty text when frm was
        // absent.
        Procedure[3] = "FormNo|" + GenericStoreProcedure.ParamDBType.VarcharKey + "|16|" + FormNo + "|" + GenericStoreProcedure.ParamType.In;
        // Company is the session's userCompanyHierarchy entry, converted with ToString directly,
        // so that entry must be present. Size -1 is passed for this parameter and for the XML one.
        Procedure[4] = "Company|" + GenericStoreProcedure.ParamDBType.VarcharKey + "|-1|" + Session["userCompanyHierarchy"].ToString() + "|" + GenericStoreProcedure.ParamType.In;
        // The merged XML text is embedded as the value field of this '|'-separated parameter
        // string.
        Procedure[5] = "CDSLXML|" + GenericStoreProcedure.ParamDBType.VarcharKey + "|-1|" + XmlFiles + "|" + GenericStoreProcedure.ParamType.In;

        oGenericStoreProcedure = new GenericStoreProcedure();
        DataSet DSDouble = oGenericStoreProcedure.Procedure_DataSet(Procedure, "CDSL_VerifyDPAccount");

        // Both lists start null, and += on a null string acts as if it were empty. If the
        // procedure returns no table or no row, both stay null and the method returns "!".
        String ComparedResult = null;
        String ComparedResult1 = null;
        if (DSDouble.Tables.Count > 0 && DSDouble.Tables[0].Rows.Count > 0)
        {
            // Each column is tested for the exact text "Red". A match appends the element id to
            // the mismatch list ComparedResult; anything else, including DBNull, which
            // Convert.ToString makes empty, goes to the match list ComparedResult1. Every column
            // named here must exist in the result, or the indexer throws.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["ProductTypeValue"]) == "Red")
                ComparedResult += "Row00_Col1~";
            else
                ComparedResult1 += "Row00_Col1~";
            // Example: if only FHlderTitle is "Red", Row0_Col2~ is the whole mismatch list and
            // every other id forms the match list, in the order tested here.
            if(Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderTitle"]) =="Red")
                ComparedResult+="Row0_Col2~";
            else
                ComparedResult1+="Row0_Col2~";            
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderFName"]) == "Red")
                ComparedResult += "Row1_Col1~";
            else
                ComparedResult1 += "Row1_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderMName"]) == "Red")
                ComparedResult += "Row1_Col2~";
            else
                ComparedResult1 += "Row1_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderLName"]) == "Red")
                ComparedResult += "Row1_Col3~";
            else
                ComparedResult1 += "Row1_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderSufx"]) == "Red")
                ComparedResult += "Row2_Col1~";
            else
                ComparedResult1 += "Row2_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderFatherName"]) == "Red")
                ComparedResult += "Row3_Col1~";
            else
                ComparedResult1 += "Row3_Col1~";
            // Seven correspondence-address columns map to one element id, and any single "Red"
            // marks the whole Row4_Col1 block. These are the FHlderCCity, FHlderCState and
            // FHlderCCountry columns, not the ...Text fields sent to the client.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderCAdrs1"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderCAdrs2"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderCAdrs3"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderCPin"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderCCity"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderCState"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderCCountry"]) == "Red")
                ComparedResult += "Row4_Col1~";
            else
                ComparedResult1 += "Row4_Col1~";
            // SameAddress has its own element id, Row6, without a column suffix.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SameAddress"]) == "Red")
                ComparedResult += "Row6~";
            else
                ComparedResult1 += "Row6~";
            // The permanent-address columns form one group under Row5_Col1, built the same way as
            // the correspondence group.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderPAdrs1"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderPAdrs2"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderPAdrs3"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderPPin"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderPCity"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderPState"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderPCountry"]) == "Red")
                ComparedResult += "Row5_Col1~";
            else
                ComparedResult1 += "Row5_Col1~";
            // The five first-holder contact columns share the single id Row7_Col1.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["TelOfc"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["TelRes"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["FaxNo"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["MobileNo"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["EmailID"]) == "Red")
                ComparedResult += "Row7_Col1~";
            else
                ComparedResult1 += "Row7_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHldrIsPanExmpt"]) == "Red")
                ComparedResult += "Row8_Col1~";
            else
                ComparedResult1 += "Row8_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderExmptnType"]) == "Red")
                ComparedResult += "Row8_Col2~";
            else
                ComparedResult1 += "Row8_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderPanNo"]) == "Red")
                ComparedResult += "Row9_Col1~";
            else
                ComparedResult1 += "Row9_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderPanVerificatn"]) == "Red")
                ComparedResult += "Row9_Col2~";
            else
                ComparedResult1 += "Row9_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderUID"]) == "Red")
                ComparedResult += "Row90_Col1~";
            else
                ComparedResult1 += "Row90_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FHlderITCircle"]) == "Red")
                ComparedResult += "Row10_Col1~";
            else
                ComparedResult1 += "Row10_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["UserFld1"]) == "Red")
                ComparedResult += "Row100_Col1~";
            else
                ComparedResult1 += "Row100_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["UserFld2"]) == "Red")
                ComparedResult += "Row101_Col1~";
            else
                ComparedResult1 += "Row101_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["UserFld3"]) == "Red")
                ComparedResult += "Row102_Col1~";
            else
                ComparedResult1 += "Row102_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SHlderTitle"]) == "Red")
                ComparedResult += "Row13_Col1~";
            else
               ComparedResult1 += "Row13_Col1~";       
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SHlderFName"]) == "Red")
                ComparedResult += "Row15_Col1~";
            else
               ComparedResult1 += "Row15_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SHlderMName"]) == "Red")
                ComparedResult += "Row15_Col2~";
            else
                ComparedResult1 += "Row15_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SHlderLName"]) == "Red")
                ComparedResult += "Row15_Col3~";
            else
                ComparedResult1 += "Row15_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SHlderSufx"]) == "Red")
                ComparedResult += "Row16_Col1~";
            else
                ComparedResult1 += "Row16_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SHlderFatherName"]) == "Red")
                ComparedResult += "Row17_Col1~";
            else
                ComparedResult1 += "Row17_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SHldrIsPanExmpt"]) == "Red")
                ComparedResult += "Row18_Col1~";
            else
                ComparedResult1 += "Row18_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SHlderExmptnType"]) == "Red")
                ComparedResult += "Row18_Col2~";
            else
                ComparedResult1 += "Row18_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SHlderPanNo"]) == "Red")
                ComparedResult += "Row19_Col1~";
            else
                ComparedResult1 += "Row19_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SHlderPanVerificatn"]) == "Red")
                ComparedResult += "Row19_Col2~";
            else
                ComparedResult1 += "Row19_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SHlderUID"]) == "Red")
                ComparedResult += "Row190_Col2~";
            else
                ComparedResult1 += "Row190_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SHlderITCircle"]) == "Red")
                ComparedResult += "Row20_Col1~";
            else
                ComparedResult1 += "Row20_Col1~";
            // Skip flags map to container ids named divSkip..., except the third holder's skip
            // flag below, which maps to Row23_Col2.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SkipSHlder"]) == "Red")
                ComparedResult += "divSkipSecondAccHolder~";
            else
                ComparedResult1 += "divSkipSecondAccHolder~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["THlderTitle"]) == "Red")
                ComparedResult += "Row23_Col1~";
            else
                ComparedResult1 += "Row23_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["THlderFName"]) == "Red")
                ComparedResult += "Row24_Col1~";
            else
                ComparedResult1 += "Row24_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["THlderMName"]) == "Red")
                ComparedResult += "Row24_Col2~";
            else
                ComparedResult1 += "Row24_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["THlderLName"]) == "Red")
                ComparedResult += "Row24_Col3~";
            else
                ComparedResult1 += "Row24_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["THlderSufx"]) == "Red")
                ComparedResult += "Row25_Col1~";
            else
                ComparedResult1 += "Row25_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["THlderFatherName"]) == "Red")
                ComparedResult += "Row26_Col1~";
            else
                ComparedResult1 += "Row26_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["THldrIsPanExmpt"]) == "Red")
                ComparedResult += "Row27_Col1~";
            else
                ComparedResult1 += "Row27_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["THlderExmptnType"]) == "Red")
                ComparedResult += "Row27_Col2~";
            else
                ComparedResult1 += "Row27_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["THlderPanNo"]) == "Red")
                ComparedResult += "Row28_Col1~";
            else
                ComparedResult1 += "Row28_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["THlderPanVerificatn"]) == "Red")
                ComparedResult += "Row28_Col2~";
            else
                ComparedResult1 += "Row28_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["THlderUID"]) == "Red")
                ComparedResult += "Row280_Col1~";
            else
                ComparedResult1 += "Row280_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["THlderITCircle"]) == "Red")
                ComparedResult += "Row29_Col1~";
            else
                ComparedResult1 += "Row29_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SkipTHlder"]) == "Red")
                ComparedResult += "Row23_Col2~";
            else
                ComparedResult1 += "Row23_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["DPIntrnlRefNo"]) == "Red")
                ComparedResult += "Row32_Col1~";
            else
                ComparedResult1 += "Row32_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["MaturityDt"]) == "Red")
                ComparedResult += "Row33_Col1~";
            else
                ComparedResult1 += "Row33_Col1~";
            // These columns are read under the procedure's names, such as DOBDate and Gender,
            // which differ from the XML field names like DOB and GenderText used elsewhere in the
            // page.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["DOBDate"]) == "Red")
                ComparedResult += "Row33_Col3~";
            else
                ComparedResult1 += "Row33_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["Gender"]) == "Red")
                ComparedResult += "Row34_Col1~";
            else
                ComparedResult1 += "Row34_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["Occupation"]) == "Red")
                ComparedResult += "Row34_Col3~";
            else
                ComparedResult1 += "Row34_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["LifeStyle"]) == "Red")
                ComparedResult += "Row35_Col1~";
            else
                ComparedResult1 += "Row35_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GeoCodeValue"]) == "Red")
                ComparedResult += "Row35_Col3~";
            else
                ComparedResult1 += "Row35_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["EducationValue"]) == "Red")
                ComparedResult += "Row36_Col1~";
            else
                ComparedResult1 += "Row36_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["AnnualIncomeValue"]) == "Red")
                ComparedResult += "Row36_Col3~";
            else
                ComparedResult1 += "Row36_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["Nationality"]) == "Red")
                ComparedResult += "Row37_Col1~";
            else
                ComparedResult1 += "Row37_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["Status"]) == "Red")
                ComparedResult += "Row37_Col3~";
            else
                ComparedResult1 += "Row37_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["BOFeeType"]) == "Red")
                ComparedResult += "Row38_Col1~";
            else
                ComparedResult1 += "Row38_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["LanguageValue"]) == "Red")
                ComparedResult += "Row38_Col3~";
            else
                ComparedResult1 += "Row38_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["Catagory4"]) == "Red")
                ComparedResult += "Row39_Col1~";
            else
                ComparedResult1 += "Row39_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["Bank5"]) == "Red")
                ComparedResult += "Row39_Col3~";
            else
                ComparedResult1 += "Row39_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["RelativeValue"]) == "Red")
                ComparedResult += "Row40_Col1~";
            else
                ComparedResult1 += "Row40_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["StaffCode"]) == "Red")
                ComparedResult += "Row40_Col3~";
            else
                ComparedResult1 += "Row40_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["RGESS"]) == "Red")
                ComparedResult += "Row41_Col1~";
            else
                ComparedResult1 += "Row41_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["AnnualRpt"]) == "Red")
                ComparedResult += "Row41_Col3~";
            else
                ComparedResult1 += "Row41_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["PSIFlag"]) == "Red")
                ComparedResult += "Row42_Col1~";
            else
                ComparedResult1 += "Row42_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["ERDFlag"]) == "Red")
                ComparedResult += "Row42_Col3~";
            else
                ComparedResult1 += "Row42_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["BSDACFlag"]) == "Red")
                ComparedResult += "Row43_Col1~";
            else
                ComparedResult1 += "Row43_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SecurityAccessValue"]) == "Red")
                ComparedResult += "Row43_Col3~";
            else
                ComparedResult1 += "Row43_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["BOCategoryValue"]) == "Red")
                ComparedResult += "Row44_Col1~";
            else
                ComparedResult1 += "Row44_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["BOSettPlng"]) == "Red")
                ComparedResult += "Row44_Col3~";
            else
                ComparedResult1 += "Row44_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["DBIFSC"]) == "Red")
                ComparedResult += "Row45_Col1~";
            else
                ComparedResult1 += "Row45_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["RBIRefNo"]) == "Red")
                ComparedResult += "Row45_Col3~";
            else
                ComparedResult1 += "Row45_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["RBIAprvlDt"]) == "Red")
                ComparedResult += "Row46_Col1~";
            else
                ComparedResult1 += "Row46_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SEBIRegNo"]) == "Red")
                ComparedResult += "Row46_Col3~";
            else
                ComparedResult1 += "Row46_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["BenTaxDeductStatusValue"]) == "Red")
                ComparedResult += "Row47_Col1~";
            else
                ComparedResult1 += "Row47_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SmartCardReq"]) == "Red")
                ComparedResult += "Row47_Col3~";
            else
                ComparedResult1 += "Row47_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SmartCardNo"]) == "Red")
                ComparedResult += "Row48_Col1~";
            else
                ComparedResult1 += "Row48_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SmartCardPin"]) == "Red")
                ComparedResult += "Row48_Col3~";
            else
                ComparedResult1 += "Row48_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["ECS"]) == "Red")
                ComparedResult += "Row49_Col1~";
            else
                ComparedResult1 += "Row49_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["ElectronicCnfrmatn"]) == "Red")
                ComparedResult += "Row49_Col3~";
            else
                ComparedResult1 += "Row49_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["DividndCurncyValue"]) == "Red")
                ComparedResult += "Row50_Col1~";
            else
                ComparedResult1 += "Row50_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GroupCode"]) == "Red")
                ComparedResult += "Row5_Col3~";
            else
                ComparedResult1 += "Row5_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["BOSubStatusValue"]) == "Red")
                ComparedResult += "Row51_Col1~";
            else
                ComparedResult1 += "Row51_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["ClrngCorporatnIDValue"]) == "Red")
                ComparedResult += "Row51_Col3~";
            else
                ComparedResult1 += "Row51_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["ClrngMembrID"]) == "Red")
                ComparedResult += "Row52_Col1~";
            else
                ComparedResult1 += "Row52_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["StckExchng"]) == "Red")
                ComparedResult += "Row52_Col3~";
            else
                ComparedResult1 += "Row52_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["ConfrmatnWavd"]) == "Red")
                ComparedResult += "Row53_Col1~";
            else
                ComparedResult1 += "Row53_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["TradngID"]) == "Red")
                ComparedResult += "Row53_Col3~";
            else
                ComparedResult1 += "Row53_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["BOStatemntCycleValue"]) == "Red")
                ComparedResult += "Row54_Col1~";
            else
                ComparedResult1 += "Row54_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["BENFBnkCode"]) == "Red")
                ComparedResult += "Row54_Col3~";
            else
                ComparedResult1 += "Row54_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["BENFBnkAcTypeValue"]) == "Red")
                ComparedResult += "Row55_Col1~";
            else
                ComparedResult1 += "Row55_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["BENFBnkAcNo"]) == "Red")
                ComparedResult += "Row55_Col3~";
            else
                ComparedResult1 += "Row55_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["BENFBnkCCYValue"]) == "Red")
                ComparedResult += "Row56_Col1~";
            else
                ComparedResult1 += "Row56_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["DIVNDBnkAcTypeValue"]) == "Red")
                ComparedResult += "Row56_Col3~";
            else
                ComparedResult1 += "Row56_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["DIVNDBnkCode"]) == "Red")
                ComparedResult += "Row57_Col1~";
            else
                ComparedResult1 += "Row57_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["DIVNDAcNo"]) == "Red")
                ComparedResult += "Row57_Col3~";
            else
                ComparedResult1 += "Row57_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["DIVNDBnkCCYValue"]) == "Red")
                ComparedResult += "Row58_Col1~";
            else
                ComparedResult1 += "Row58_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["POAIDValue"]) == "Red")
                ComparedResult += "Row59_Col1~";
            else
                ComparedResult1 += "Row59_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["POARegNo"]) == "Red")
                ComparedResult += "Row59_Col3~";
            else
                ComparedResult1 += "Row59_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["PurposeCode"]) == "Red")
                ComparedResult += "Row60_Col1~";
            else
                ComparedResult1 += "Row60_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GPABPA"]) == "Red")
                ComparedResult += "Row60_Col3~";
            else
                ComparedResult1 += "Row60_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["FrmDt"]) == "Red")
                ComparedResult += "Row61_Col1~";
            else
                ComparedResult1 += "Row61_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["ToDt"]) == "Red")
                ComparedResult += "Row61_Col3~";
            else
                ComparedResult1 += "Row61_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["POAUserFld1"]) == "Red")
                ComparedResult += "Row62_Col1~";
            else
                ComparedResult1 += "Row62_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["POAUserFld2"]) == "Red")
                ComparedResult += "Row62_Col3~";
            else
                ComparedResult1 += "Row62_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["Remarks"]) == "Red")
                ComparedResult += "Row63_Col1~";
            else
                ComparedResult1 += "Row63_Col1~";
            // SkipPOA maps to the cell id Row59_Col4 rather than a divSkip container.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SkipPOA"]) == "Red")
                ComparedResult += "Row59_Col4~";
            else
                ComparedResult1 += "Row59_Col4~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeTitle"]) == "Red")
                ComparedResult += "Row66_Col1~";
            else
                ComparedResult1 += "Row66_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeFName"]) == "Red")
                ComparedResult += "Row67_Col1~";
            else
                ComparedResult1 += "Row67_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeMName"]) == "Red")
                ComparedResult += "Row67_Col2~";
            else
                ComparedResult1 += "Row67_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeLName"]) == "Red")
                ComparedResult += "Row67_Col3~";
            else
                ComparedResult1 += "Row67_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeSufx"]) == "Red")
                ComparedResult += "Row68_Col1~";
            else
                ComparedResult1 += "Row68_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeFatherName"]) == "Red")
                ComparedResult += "Row69_Col1~";
            else
                ComparedResult1 += "Row69_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeDOB"]) == "Red")
                ComparedResult += "Row690_Col1~";
            else
                ComparedResult1 += "Row690_Col1~";
            // The nominee address, city, pin, state and country columns collapse into Row70_Col1,
            // and the contact columns below into Row702.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeAdrs1"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeAdrs2"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeAdrs3"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeCity"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineePin"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeState"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeCountry"]) == "Red")
                ComparedResult += "Row70_Col1~";
            else
                ComparedResult1 += "Row70_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeTelOfc"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeTelRes"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeFaxNo"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeMobileNo"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeEmailID"]) == "Red")
                ComparedResult += "Row702~";
            else
                ComparedResult1 += "Row702~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineePanNo"]) == "Red")
                ComparedResult += "Row703_Col1~";
            else
                ComparedResult1 += "Row703_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeUID"]) == "Red")
                ComparedResult += "Row704_Col1~";
            else
                ComparedResult1 += "Row704_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomineeITCircle"]) == "Red")
                ComparedResult += "Row705_Col1~";
            else
                ComparedResult1 += "Row705_Col1~";
            // The nominee skip flag maps to the divSkipNomineeNameAddress container.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SkipNominee"]) == "Red")
                ComparedResult += "divSkipNomineeNameAddress~";
            else
                ComparedResult1 += "divSkipNomineeNameAddress~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianTitle"]) == "Red")
                ComparedResult += "Row71_Col1~";
            else
                ComparedResult1 += "Row71_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianFName"]) == "Red")
                ComparedResult += "Row72_Col1~";
            else
                ComparedResult1 += "Row72_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianMName"]) == "Red")
                ComparedResult += "Row72_Col2~";
            else
                ComparedResult1 += "Row72_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianLName"]) == "Red")
                ComparedResult += "Row72_Col3~";
            else
                ComparedResult1 += "Row72_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianSufx"]) == "Red")
                ComparedResult += "Row73_Col1~";
            else
                ComparedResult1 += "Row73_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianFatherName"]) == "Red")
                ComparedResult += "Row74_Col1~";
            else
                ComparedResult1 += "Row74_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianDOB"]) == "Red")
                ComparedResult += "Row740_Col1~";
            else
                ComparedResult1 += "Row740_Col1~";
            // The guardian address group uses Row75_Col1 and the guardian contact group below uses
            // Row751.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianAdrs1"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianAdrs2"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianAdrs3"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianCity"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianPin"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianState"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianCountry"]) == "Red")
                ComparedResult += "Row75_Col1~";
            else
                ComparedResult1 += "Row75_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianTelOfc"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianTelRes"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianFaxNo"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianMobileNo"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianEmailID"]) == "Red")
                ComparedResult += "Row751~";
            else
                ComparedResult1 += "Row751~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianPanNo"]) == "Red")
                ComparedResult += "Row752_Col1~";
            else
                ComparedResult1 += "Row752_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianUID"]) == "Red")
                ComparedResult += "Row753_Col1~";
            else
                ComparedResult1 += "Row753_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["GurdianITCircle"]) == "Red")
                ComparedResult += "Row754_Col1~";
            else
                ComparedResult1 += "Row754_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SkipGurdian"]) == "Red")
                ComparedResult += "divSkipGurdianNameAddress~";
            else
                ComparedResult1 += "divSkipGurdianNameAddress~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianTitle"]) == "Red")
                ComparedResult += "Row76_Col1~";
            else
                ComparedResult1 += "Row76_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianFName"]) == "Red")
                ComparedResult += "Row77_Col1~";
            else
                ComparedResult1 += "Row77_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianMName"]) == "Red")
                ComparedResult += "Row77_Col2~";
            else
                ComparedResult1 += "Row77_Col2~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianLName"]) == "Red")
                ComparedResult += "Row77_Col3~";
            else
                ComparedResult1 += "Row77_Col3~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianSufx"]) == "Red")
                ComparedResult += "Row78_Col1~";
            else
                ComparedResult1 += "Row78_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianFatherName"]) == "Red")
                ComparedResult += "Row79_Col1~";
            else
                ComparedResult1 += "Row79_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianDOB"]) == "Red")
                ComparedResult += "Row790_Col1~";
            else
                ComparedResult1 += "Row790_Col1~";
            // The nominee-guardian address group uses Row80_Col1 and its contact group below uses
            // Row801.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianAdrs1"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianAdrs2"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianAdrs3"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianCity"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianPin"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianState"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianCountry"]) == "Red")
                ComparedResult += "Row80_Col1~";
            else
                ComparedResult1 += "Row80_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianTelOfc"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianTelRes"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianFaxNo"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianMobileNo"]) == "Red" ||
                Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianEmailID"]) == "Red")
                ComparedResult += "Row801~";
            else
                ComparedResult1 += "Row801~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianPanNo"]) == "Red")
                ComparedResult += "Row802_Col1~";
            else
                ComparedResult1 += "Row802_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianUID"]) == "Red")
                ComparedResult += "Row803_Col1~";
            else
                ComparedResult1 += "Row803_Col1~";
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["NomGurdianITCircle"]) == "Red")
                ComparedResult += "Row804_Col1~";
            else
                ComparedResult1 += "Row804_Col1~";
            // The last test maps the nominee-guardian skip flag to
            // divSkipNomineeGurdianNameAddress.
            if (Convert.ToString(DSDouble.Tables[0].Rows[0]["SkipNomGurdian"]) == "Red")
                ComparedResult += "divSkipNomineeGurdianNameAddress~";
            else
                ComparedResult1 += "divSkipNomineeGurdianNameAddress~";
        }
        #endregion

        #region String Concatenation

        // The match list comes first, then '!', then the mismatch list, for example
        // "Row00_Col1~Row1_Col1~!Row0_Col2~". CbpCompare splits on '!' in that order.
        ComparedResult = ComparedResult1 + "!" + ComparedResult;
        return ComparedResult;

        #endregion
    }
    #endregion

    #region GetComparedXmlFilesData
    /// <summary>
    /// Finds the counterpart of a verifying file and merges the two files through
    /// GenericXML.AppendXMLFiles. It returns the merged content as a DataSet's XML text, or an
    /// empty string when no counterpart exists.
    /// </summary>
    protected string GetComparedXmlFilesData(string fileName)
    {
        String strXmlFiles = null;
        String Path = "../CDSLDoc/";
        String FilePath = null;
        String FileCompareTo = null;
        string VerifyingFile = fileName;

        // The counterpart swaps the profile type: a name containing _C_ gets _M_, and any other
        // name has _M_ replaced with _C_. For example, CDSLReg_12_7_C_Verifying gives
        // CDSLReg_12_7_M_Verifying.
        if (fileName.Contains("_C_"))
            FilePath = fileName.Replace("_C_", "_M_");
        else
            FilePath = fileName.Replace("_M_", "_C_");

        // A file becomes _Verifying only when Page_Load opens it, so the counterpart may still be
        // _Saved. The _Verifying name is tried first and the _Saved name is the fallback.
        if (System.IO.File.Exists(Server.MapPath(Path + FilePath)) == false)
        {
            FileCompareTo = FilePath.Replace("_Verifying", "_Saved");
        }
        else
        {
            FileCompareTo = FilePath;
        }

        string strGenerateXmlFile = null;
        string xmlData = string.Empty;
        string[] xmlFiles = null;

        // If neither counterpart name exists, nothing is merged and the empty xmlData is returned.
        if (System.IO.File.Exists(Server.MapPath(Path + FileCompareTo)) == true)
        {
            String clientDocFullPath = Server.MapPath("../CDSLDoc/");

            // Full paths are built from the mapped CDSLDoc folder, with this side's file first and
            // the counterpart second in the array passed on.
            FileInfo fi1 = new FileInfo(clientDocFullPath + VerifyingFile);
            FileInfo fi2 = new FileInfo(clientDocFullPath + FileCompareTo);

            // The two full paths are joined with '~' only to be split again into a two-element
            // array.
            strXmlFiles = fi1.FullName + "~" + fi2.FullName;
            xmlFiles = strXmlFiles.Split('~');
            oGenericXML = new GenericXML();
            // AppendXMLFiles receives the folder and both paths, and its return value is used as
            // the path of the merged XML file.
            strGenerateXmlFile = oGenericXML.AppendXMLFiles(clientDocFullPath, xmlFiles);

            // Loading the merged file into a DataSet and calling GetXml yields one XML string in
            // DataSet format, which the stored procedure receives as CDSLXML.
            DataSet xmlDS = new DataSet();
            xmlDS.ReadXml(strGenerateXmlFile);
            xmlData = xmlDS.GetXml();
        }
        return xmlData;
    }
    #endregion

    #endregion

    #endregion

}
