/*
 * Three DevExpress callback panels save or restore the POA, nominee and guardian sections of a
 * registration draft kept as an XML file at CDSLXMLPath. Each handler takes the command from the
 * text before the first '~' in the callback parameter and runs the matching branch. Save branches
 * write parallel arrays of field names and control values into the same "CDSLReg" record through
 * GenericXML.Update_XML. Restore branches read that record back into the controls. Each branch
 * reports back by setting "T" in a JSProperties flag that the client script reads; the POA panel
 * also discards the draft or renames it as saved.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.IO;



using System.Data.OleDb;
using System.Data.SqlClient;
using DevExpress.Web.ASPxClasses;
using System.Globalization;

public partial class ELRONO_CreateDPAccount : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected void CbpPOADtls_Callback(object source, CallbackEventArgsBase e)
    {
        // A new GenericXML is assigned to the shared field on every callback, so no reader or
        // writer state carries over from an earlier request.
        oGenericXML = new GenericXML();
        string strSplit = e.Parameter;
        // Only the token before the first '~' is used. An empty parameter gives a single empty
        // token, which matches no branch, so the callback returns with every flag null.
        string[] strSplitCommand = strSplit.Split('~');
        string WhichCall = strSplitCommand[0];

        // Delete Previous 
        CbpPOADtls.JSProperties["cpBindPOADtls"] = null;
        CbpPOADtls.JSProperties["cpReset"] = null;
        CbpPOADtls.JSProperties["cpSaveAll"] = null;

        CbpPOADtls.JSProperties["cpSavePOADtls"] = null;
        CbpPOADtls.JSProperties["cpPOADtlsUnSaved"] = null;

        // The branches are separate if statements, but the command strings all differ, so at most
        // one runs per callback.
        if (WhichCall == "SavePOADtls")
        {
            #region POA Detail Save

            // The last entry, POADtls, is always written as "T". The restore branch reads it to
            // tell the client whether this section was saved.
            string[] FieldNames = new string[]{"SkipPOA", "POAIDText", "POAIDValue", "POARegNo", "PurposeCode", "GPABPA",
                "FrmDt", "ToDt", "POAUserFld1", "POAUserFld2", "Remarks", "POADtls"};

            // This array is matched to FieldNames by position, so both arrays must keep the same
            // length and order. Adding or moving a field in one without the other stores values
            // under the wrong names.
            string[] FieldValues = new string[]{CbSkip3.Value.ToString(), TxtPoaId.Text.Trim(), TxtPoaId_hidden.Value,
                TxtPoaRegNo.Text.Trim(), (ComboPurposeCode.Value).ToString(), (ComboGpaBpa.Value).ToString(), 
                FormDt.Date.ToString("MM-dd-yyyy"), ToDt.Date.ToString("MM-dd-yyyy"),
                TxtUsrFld1.Text.Trim(), TxtUsrFld2.Text.Trim(), TxtRemarks.Text.Trim(),"T"};

            // All three panels write into the same "CDSLReg" record, so each field name carries
            // its section prefix, such as POA or Nominee, to keep the sections from overwriting
            // one another.
            oGenericXML.Update_XML(CDSLXMLPath, FieldNames, FieldValues, "CDSLReg");
            CbpPOADtls.JSProperties["cpSavePOADtls"] = "T";

            #endregion
        }
        if (WhichCall == "BindPoaDtlsUnSaved")
        {
            #region BindPoaDtlsUnSaved

            // Every read below indexes Tables[0].Rows[0], so the draft file must exist and hold at
            // least one row; otherwise the indexing throws before any control is filled.
            DataSet dtrecord = oGenericXML.ReadXml(CDSLXMLPath);
            TxtPoaId.Text = dtrecord.Tables[0].Rows[0]["POAIDText"].ToString();
            TxtPoaId_hidden.Value = dtrecord.Tables[0].Rows[0]["POAIDValue"].ToString();
            TxtPoaRegNo.Text = dtrecord.Tables[0].Rows[0]["POARegNo"].ToString();

            // Combo and date values are assigned only when the stored text is non-empty, so an
            // empty field leaves the control's current value in place rather than clearing it.
            if (dtrecord.Tables[0].Rows[0]["PurposeCode"].ToString() != "")
            {
                ComboPurposeCode.Value = dtrecord.Tables[0].Rows[0]["PurposeCode"].ToString();
            }
            if (dtrecord.Tables[0].Rows[0]["GPABPA"].ToString() != "")
            {
                ComboGpaBpa.Value = dtrecord.Tables[0].Rows[0]["GPABPA"].ToString();
            }
            if (dtrecord.Tables[0].Rows[0]["FrmDt"].ToString() != "")
            {
                // Dates are saved as "MM-dd-yyyy", and the invariant culture also reads the month
                // first. For example, 5 March 2024 is stored as "03-05-2024" and parsed back as
                // month 3, day 5.
                FormDt.Date = Convert.ToDateTime(dtrecord.Tables[0].Rows[0]["FrmDt"], CultureInfo.InvariantCulture);
            }
            if (dtrecord.Tables[0].Rows[0]["ToDt"].ToString() != "")
            {
                ToDt.Date = Convert.ToDateTime(dtrecord.Tables[0].Rows[0]["ToDt"], CultureInfo.InvariantCulture);
            }

            TxtUsrFld1.Text = dtrecord.Tables[0].Rows[0]["POAUserFld1"].ToString();
            TxtUsrFld2.Text = dtrecord.Tables[0].Rows[0]["POAUserFld2"].ToString();
            TxtRemarks.Text = dtrecord.Tables[0].Rows[0]["Remarks"].ToString();
           

            // The checkbox value was stored through Value.ToString(), which gives "True" or
            // "False"; the box is set to match.
            CbSkip3.Checked = dtrecord.Tables[0].Rows[0]["SkipPOA"].ToString() == "True";

            // "T" here means the POA save branch has run for this draft. Any other value,
            // including empty, raises the unsaved flag instead.
            if (dtrecord.Tables[0].Rows[0]["POADtls"].ToString() == "T")
            {
                CbpPOADtls.JSProperties["cpSavePOADtls"] = "T";
            }
            else
            {
                CbpPOADtls.JSProperties["cpPOADtlsUnSaved"] = "T";
            }

            #endregion
        }

        if (WhichCall == "ResetAll")
        {
            // The existence check lets ResetAll run when no draft has been written yet, or after
            // SaveAll has moved the file away.
            if (File.Exists(Server.MapPath(CDSLXMLPath)))
            {
                oGenericXML.Discard_XML(CDSLXMLPath);
            }
            // The reset flag is set whether or not a file was discarded.
            CbpPOADtls.JSProperties["cpReset"] = "T";
        }

        if (WhichCall == "SaveAll")
        {
            // The draft is renamed under ../CDSLDoc with the application number, company and
            // profile type, so CDSLXMLPath no longer points to a file afterwards. File.Move throws
            // if the draft is missing or if a file with the target name already exists.
            File.Move(Server.MapPath(CDSLXMLPath), Server.MapPath("../CDSLDoc/CDSLReg_" + AplicatnNo + "_"+ CompanyID+ "_" + _EntryProfileType + "_Saved"));
            CbpPOADtls.JSProperties["cpSaveAll"] = "T";
        }

    }

    /// <summary>
    /// Handles save and restore for the nominee section, using the same command pattern and the
    /// same draft file as the POA panel.
    /// </summary>
    protected void CbpNomineeNameAdrs_Callback(object source, CallbackEventArgsBase e)
    {
        oGenericXML = new GenericXML();
        //Delete Previous Node
        CbpNomineeNameAdrs.JSProperties["cpSaveNomineeNameAdrs"] = null;
        // Both flags are cleared first, so only the branch that runs sets one of them.
        CbpNomineeNameAdrs.JSProperties["cpNomineeNameAdrsUnSaved"] = null;

        string strSplit = e.Parameter;
        string[] strSplitCommand = strSplit.Split('~');
        string WhichCall = strSplitCommand[0];

        if (WhichCall == "SaveNomineeNameAdrs")
        {
            #region Save
            // NomineeNameAdrs, the last entry, is the marker that the restore branch checks.
            string[] FieldNames = new string[]{"SkipNominee", "NomineeTitle", "NomineeFName", "NomineeMName", "NomineeLName",
                "NomineeSufx", "NomineeFatherName","NomineeDOB","NomineeAdrs1","NomineeAdrs2","NomineeAdrs3","NomineeCity","NomineePin",
                "NomineeState","NomineeCountry","NomineeTelOfc","NomineeTelRes","NomineeFaxNo","NomineeMobileNo","NomineeEmailID","NomineePanNo",
                "NomineeUID","NomineeITCircle", "NomineeNameAdrs"};

            // Combo values and the checkbox value are turned into text with Value.ToString(), so
            // each of these controls must hold a value when saving. The date of birth is stored as
            // "MM-dd-yyyy".
            string[] FieldValues = new string[]{CbSkip4.Value.ToString(), TxtTitl4.Text.Trim(), TxtFName3.Text.Trim(), TxtMName3.Text.Trim(), 
                TxtLName3.Text.Trim(), TxtSufx4.Text.Trim(), TxtFthrName3.Text.Trim(), dobDt1.Date.ToString("MM-dd-yyyy"), 
                TxtNomineeAdrs1.Text.Trim(), TxtNomineeAdrs2.Text.Trim(), TxtNomineeAdrs3.Text.Trim(), (ComboNomineeCity.Value).ToString(), 
                TxtNomineePin.Text.Trim(), (ComboNomineeState.Value).ToString(), (ComboNomineeCountry.Value).ToString(), TxtTelOfc1.Text.Trim(), 
                TxtTelRes1.Text.Trim(), TxtFaxNo1.Text.Trim(), TxtMobileNo1.Text.Trim(), TxtEmailID1.Text.Trim(), TxtPan3.Text.Trim(), 
                TxtUIN4.Text.Trim(), TxtDistrict4.Text.Trim(),"T"};

            // This writes into the same "CDSLReg" record that the POA and guardian panels use.
            oGenericXML.Update_XML(CDSLXMLPath, FieldNames, FieldValues, "CDSLReg");           
            CbpNomineeNameAdrs.JSProperties["cpSaveNomineeNameAdrs"] = "T";
            #endregion
        }

        if (WhichCall == "NomineeNameAdrsUnSaved")
        {
            #region UnSave
            // As in the POA branch, this needs a first table with a first row in the draft.
            DataSet dtrecord = oGenericXML.ReadXml(CDSLXMLPath);

            // Only the exact text "True" in SkipNominee checks the box; other text leaves it as it
            // is.
            if (dtrecord.Tables[0].Rows[0]["SkipNominee"].ToString() == "True")
            {
                CbSkip4.Checked = true;
            }
            TxtTitl4.Text = dtrecord.Tables[0].Rows[0]["NomineeTitle"].ToString();
            TxtFName3.Text = dtrecord.Tables[0].Rows[0]["NomineeFName"].ToString();
            TxtMName3.Text = dtrecord.Tables[0].Rows[0]["NomineeMName"].ToString();
            TxtLName3.Text = dtrecord.Tables[0].Rows[0]["NomineeLName"].ToString();
            TxtSufx4.Text = dtrecord.Tables[0].Rows[0]["NomineeSufx"].ToString();
            TxtFthrName3.Text = dtrecord.Tables[0].Rows[0]["NomineeFatherName"].ToString();
            TxtNomineeAdrs1.Text = dtrecord.Tables[0].Rows[0]["NomineeAdrs1"].ToString();
            TxtNomineeAdrs2.Text = dtrecord.Tables[0].Rows[0]["NomineeAdrs2"].ToString();
            TxtNomineeAdrs3.Text = dtrecord.Tables[0].Rows[0]["NomineeAdrs3"].ToString();

            // City, state and country are assigned only when the stored text is non-empty, so the
            // combos keep their current selection otherwise.
            if (dtrecord.Tables[0].Rows[0]["NomineeCity"].ToString() != "")
            {
                ComboNomineeCity.Value = dtrecord.Tables[0].Rows[0]["NomineeCity"].ToString();
            }
            TxtNomineePin.Text = dtrecord.Tables[0].Rows[0]["NomineePin"].ToString();
            if (dtrecord.Tables[0].Rows[0]["NomineeState"].ToString() != "")
            {
                ComboNomineeState.Value = dtrecord.Tables[0].Rows[0]["NomineeState"].ToString();
            }
            if (dtrecord.Tables[0].Rows[0]["NomineeCountry"].ToString() != "")
            {
                ComboNomineeCountry.Value = dtrecord.Tables[0].Rows[0]["NomineeCountry"].ToString();
            }
            TxtTelOfc1.Text = dtrecord.Tables[0].Rows[0]["NomineeTelOfc"].ToString();
            TxtTelRes1.Text = dtrecord.Tables[0].Rows[0]["NomineeTelRes"].ToString();
            TxtFaxNo1.Text = dtrecord.Tables[0].Rows[0]["NomineeFaxNo"].ToString();
            TxtMobileNo1.Text = dtrecord.Tables[0].Rows[0]["NomineeMobileNo"].ToString();
            TxtEmailID1.Text = dtrecord.Tables[0].Rows[0]["NomineeEmailID"].ToString();
            TxtPan3.Text = dtrecord.Tables[0].Rows[0]["NomineePanNo"].ToString();
            TxtUIN4.Text = dtrecord.Tables[0].Rows[0]["NomineeUID"].ToString();
            TxtDistrict4.Text = dtrecord.Tables[0].Rows[0]["NomineeITCircle"].ToString();

            // An empty stored date of birth makes the date box take the value of
            // oDBEngine.GetDate(). Otherwise the stored "MM-dd-yyyy" text is parsed month first.
            if (dtrecord.Tables[0].Rows[0]["NomineeDOB"].ToString() == "")
            {
                dobDt1.Date = oDBEngine.GetDate();
            }
            else
            {
                dobDt1.Date = Convert.ToDateTime(dtrecord.Tables[0].Rows[0]["NomineeDOB"], CultureInfo.InvariantCulture);
            }

            // "T" is written only by the nominee save branch, so it separates a saved section from
            // a draft that holds other sections only.
            if (dtrecord.Tables[0].Rows[0]["NomineeNameAdrs"].ToString() == "T")
            {
                CbpNomineeNameAdrs.JSProperties["cpSaveNomineeNameAdrs"] = "T";
            }
            else
            {
                CbpNomineeNameAdrs.JSProperties["cpNomineeNameAdrsUnSaved"] = "T";
            }
            #endregion
        }
    }

    /// <summary>
    /// Handles save and restore for the guardian section, mirroring the nominee panel with its own
    /// controls and "Gurdian"-prefixed field names.
    /// </summary>
    protected void CbpGurdianNameAdrs_Callback(object source, CallbackEventArgsBase e)
    {
        // A fresh GenericXML is used here too, and the panel's two flags are reset right below.
        oGenericXML = new GenericXML();
        //Delete Previous Node
        CbpGurdianNameAdrs.JSProperties["cpSaveGurdianNameAdrs"] = null;
        CbpGurdianNameAdrs.JSProperties["cpGurdianNameAdrsUnSaved"] = null;

        string strSplit = e.Parameter;
        string[] strSplitCommand = strSplit.Split('~');
        string WhichCall = strSplitCommand[0];

        // Field names must stay distinct from the nominee and POA names, because all of them share
        // one record.
        if (WhichCall == "SaveGurdianNameAdrs")
        {
            #region Save
            string[] FieldNames = new string[]{"SkipGurdian", "GurdianTitle", "GurdianFName", "GurdianMName", "GurdianLName",
                "GurdianSufx", "GurdianFatherName","GurdianDOB","GurdianAdrs1","GurdianAdrs2","GurdianAdrs3","GurdianCity","GurdianPin",
                "GurdianState","GurdianCountry","GurdianTelOfc","GurdianTelRes","GurdianFaxNo","GurdianMobileNo","GurdianEmailID","GurdianPanNo",
                "GurdianUID","GurdianITCircle", "GurdianNameAdrs"};

            // Values line up with FieldNames by position. The date of birth is written as
            // "MM-dd-yyyy", and the last value "T" marks the section as saved.
            string[] FieldValues = new string[]{CbSkip5.Value.ToString(), TxtTitl5.Text.Trim(), TxtFName4.Text.Trim(), TxtMName4.Text.Trim(), 
                TxtLName4.Text.Trim(), TxtSufx5.Text.Trim(), TxtFthrName4.Text.Trim(), dobDt2.Date.ToString("MM-dd-yyyy"), 
                TxtGurdianAdrs1.Text.Trim(), TxtGurdianAdrs2.Text.Trim(), TxtGurdianAdrs3.Text.Trim(), (ComboGurdianCity.Value).ToString(), 
                TxtGurdianPin.Text.Trim(), (ComboGurdianState.Value).ToString(), (ComboGurdianCountry.Value).ToString(), TxtTelOfc2.Text.Trim(), 
                TxtTelRes2.Text.Trim(), TxtFaxNo2.Text.Trim(), TxtMobileNo2.Text.Trim(), TxtEmailID2.Text.Trim(), TxtPan4.Text.Trim(), 
                TxtUIN5.Text.Trim(), TxtDistrict5.Text.Trim(),"T"};

            oGenericXML.Update_XML(CDSLXMLPath, FieldNames, FieldValues, "CDSLReg");
            CbpGurdianNameAdrs.JSProperties["cpSaveGurdianNameAdrs"] = "T";
            #endregion
        }

        if (WhichCall == "GurdianNameAdrsUnSaved")
        {
            #region UnSave
            // This reads the same draft file the save branch writes, and it needs at least one
            // row.
            DataSet dtrecord = oGenericXML.ReadXml(CDSLXMLPath);

            // Unlike the POA box, which is assigned true or false, this box is only ever set to
            // true here, so a false stored value leaves its current state.
            if (dtrecord.Tables[0].Rows[0]["SkipGurdian"].ToString() == "True")
            {
                CbSkip5.Checked = true;
            }
            TxtTitl5.Text = dtrecord.Tables[0].Rows[0]["GurdianTitle"].ToString();
            TxtFName4.Text = dtrecord.Tables[0].Rows[0]["GurdianFName"].ToString();
            TxtMName4.Text = dtrecord.Tables[0].Rows[0]["GurdianMName"].ToString();
            TxtLName4.Text = dtrecord.Tables[0].Rows[0]["GurdianLName"].ToString();
            TxtSufx5.Text = dtrecord.Tables[0].Rows[0]["GurdianSufx"].ToString();
            TxtFthrName4.Text = dtrecord.Tables[0].Rows[0]["GurdianFatherName"].ToString();
            TxtGurdianAdrs1.Text = dtrecord.Tables[0].Rows[0]["GurdianAdrs1"].ToString();
            TxtGurdianAdrs2.Text = dtrecord.Tables[0].Rows[0]["GurdianAdrs2"].ToString();
            TxtGurdianAdrs3.Text = dtrecord.Tables[0].Rows[0]["GurdianAdrs3"].ToString();

            if (dtrecord.Tables[0].Rows[0]["GurdianCity"].ToString() != "")
            {
                ComboGurdianCity.Value = dtrecord.Tables[0].Rows[0]["GurdianCity"].ToString();
            }
            TxtGurdianPin.Text = dtrecord.Tables[0].Rows[0]["GurdianPin"].ToString();
            if (dtrecord.Tables[0].Rows[0]["GurdianState"].ToString() != "")
            {
                ComboGurdianState.Value = dtrecord.Tables[0].Rows[0]["GurdianState"].ToString();
            }
            if (dtrecord.Tables[0].Rows[0]["GurdianCountry"].ToString() != "")
            {
                ComboGurdianCountry.Value = dtrecord.Tables[0].Rows[0]["GurdianCountry"].ToString();
            }
            TxtTelOfc2.Text = dtrecord.Tables[0].Rows[0]["GurdianTelOfc"].ToString();
            TxtTelRes2.Text = dtrecord.Tables[0].Rows[0]["GurdianTelRes"].ToString();
            TxtFaxNo2.Text = dtrecord.Tables[0].Rows[0]["GurdianFaxNo"].ToString();
            TxtMobileNo2.Text = dtrecord.Tables[0].Rows[0]["GurdianMobileNo"].ToString();
            TxtEmailID2.Text = dtrecord.Tables[0].Rows[0]["GurdianEmailID"].ToString();
            TxtPan4.Text = dtrecord.Tables[0].Rows[0]["GurdianPanNo"].ToString();
            TxtUIN5.Text = dtrecord.Tables[0].Rows[0]["GurdianUID"].ToString();
            TxtDistrict5.Text = dtrecord.Tables[0].Rows[0]["GurdianITCircle"].ToString();

            // An empty GurdianDOB falls back to oDBEngine.GetDate(). Otherwise the month-first
            // text is parsed with the invariant culture.
            if (dtrecord.Tables[0].Rows[0]["GurdianDOB"].ToString() == "")
            {
                dobDt2.Date = oDBEngine.GetDate();
            }
            else
            {
                dobDt2.Date = Convert.ToDateTime(dtrecord.Tables[0].Rows[0]["GurdianDOB"], CultureInfo.InvariantCulture);
            }

            // The GurdianNameAdrs marker decides which of the two flags the client receives.
            if (dtrecord.Tables[0].Rows[0]["GurdianNameAdrs"].ToString() == "T")
            {
                CbpGurdianNameAdrs.JSProperties["cpSaveGurdianNameAdrs"] = "T";
            }
            else
            {
                CbpGurdianNameAdrs.JSProperties["cpGurdianNameAdrsUnSaved"] = "T";
            }
            #endregion
        }
    }

}
