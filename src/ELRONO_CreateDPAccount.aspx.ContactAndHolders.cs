/*
 * Saves and restores the values of several steps of a multi-step form, using an XML file at
 * CDSLXMLPath as the store between callbacks. Each DevExpress callback handler splits its
 * parameter on '~' and uses only the first token to choose between a save branch and a bind
 * branch. A save writes named fields under "CDSLReg" with the Update_XML call of the shared
 * oGenericXML helper, along with a per-step flag "T". A bind reads row 0 of the first table back
 * into the controls. It then sets a JS property that tells the client whether that step was saved.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


    public partial class ELRONO_CreateDPAccount : System.Web.UI.Page
    {
        /// <summary>
        /// Handles three first tokens: "NameAdrsNext" only returns contact data, "SaveContactPan"
        /// saves then returns it, and "BindContactPanUnsaved" restores the controls and reports the
        /// saved state. Any other token does nothing after the properties are cleared.
        /// </summary>
        protected void CbpContactPan_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            // The shared helper field is replaced on each callback, so nothing read through it
            // carries over from an earlier request.
            oGenericXML = new GenericXML();
            // All three properties are cleared first so that only the branch taken in this
            // callback sets a value for the client.
            CbpContactPan.JSProperties["cpBindFrstHlder"] = null;
            CbpContactPan.JSProperties["cpSaveContactPan"] = null;
            CbpContactPan.JSProperties["cpContactPanUnSaved"] = null;

            string FullParameter = e.Parameter;

            // A parameter with no '~' gives a one-element array holding the whole string, so
            // Parameter[0] is still valid. Later tokens are not used here.
            string[] Parameter = FullParameter.Split('~');
            string callbackType = Parameter[0];

            #region Retaining
            if (callbackType == "NameAdrsNext")
            {
                DataSet _dataSet = oGenericXML.ReadXml(CDSLXMLPath);
                // Seven values are joined in the fixed order TelOfc, TelRes, FaxNo, MobileNo,
                // EmailID, FHldrIsPanExmpt, FHlderPanNo. A reader that splits on '~' finds each
                // value by its position. For example, an empty FaxNo gives two adjacent tildes and
                // keeps the count at seven. A value that itself contains '~' would shift every
                // later position. The code reads Rows[0], so the file must hold at least one row.
                CbpContactPan.JSProperties["cpBindFrstHlder"] = _dataSet.Tables[0].Rows[0]["TelOfc"].ToString() + "~" + _dataSet.Tables[0].Rows[0]["TelRes"].ToString()
                + "~" + _dataSet.Tables[0].Rows[0]["FaxNo"].ToString() + "~" + _dataSet.Tables[0].Rows[0]["MobileNo"].ToString()
                + "~" + _dataSet.Tables[0].Rows[0]["EmailID"].ToString()
                + "~" + _dataSet.Tables[0].Rows[0]["FHldrIsPanExmpt"].ToString() + "~" + _dataSet.Tables[0].Rows[0]["FHlderPanNo"].ToString();
            }
            #endregion

            #region SaveContactPan

            if (callbackType == "SaveContactPan")
            {
                string ExemptionType = "";
                // With no exemption chosen, the combo's Value is null and the field is saved as an
                // empty string.
                if (ComboPanExempt1.Value != null)
                {
                    ExemptionType = ComboPanExempt1.Value.ToString();
                }

                string[] FldNm = { "FHlderExmptnType", "FHlderPanVerificatn", "FHlderUID", "FHlderITCircle", "ContactPan" };
                // With no verification choice the field is saved empty. The trailing "T" marks
                // this step as saved for the reload branch.
                string[] FldVl = { ExemptionType, Convert.ToString(ComboPanVerificatn1.Value), TxtUIN1.Text.Trim(), TxtDistrict1.Text.Trim(), "T" };
                // Names and values are paired by index, so both arrays must keep the same length
                // and order when a field is added.
                oGenericXML.Update_XML(CDSLXMLPath, FldNm, FldVl, "CDSLReg");

                // The file is read again after the write, so the string returned to the client
                // comes from what is now stored.
                DataSet _dataSet = oGenericXML.ReadXml(CDSLXMLPath);
                CbpContactPan.JSProperties["cpBindFrstHlder"] = _dataSet.Tables[0].Rows[0]["TelOfc"].ToString() + "~" + _dataSet.Tables[0].Rows[0]["TelRes"].ToString()
                + "~" + _dataSet.Tables[0].Rows[0]["FaxNo"].ToString() + "~" + _dataSet.Tables[0].Rows[0]["MobileNo"].ToString()
                + "~" + _dataSet.Tables[0].Rows[0]["EmailID"].ToString()
                + "~" + _dataSet.Tables[0].Rows[0]["FHldrIsPanExmpt"].ToString() + "~" + _dataSet.Tables[0].Rows[0]["FHlderPanNo"].ToString();
                // Signals the client that this step was saved during this callback.
                CbpContactPan.JSProperties["cpSaveContactPan"] = "T";
            }
            #endregion

            #region BindContactPanUnsaved

            if (callbackType == "BindContactPanUnsaved")
            {
                DataSet _dataSet = oGenericXML.ReadXml(CDSLXMLPath);
                // The combo is set only when a stored value exists. An empty field leaves the
                // combo's current selection as it is instead of clearing it.
                if (_dataSet.Tables[0].Rows[0]["FHlderExmptnType"].ToString() != "")
                {
                    ComboPanExempt1.Value = _dataSet.Tables[0].Rows[0]["FHlderExmptnType"].ToString();
                }
                if (_dataSet.Tables[0].Rows[0]["FHlderPanVerificatn"].ToString() != "")
                {
                    ComboPanVerificatn1.Value = _dataSet.Tables[0].Rows[0]["FHlderPanVerificatn"].ToString();
                }
                // Text boxes are always overwritten, so an empty stored field clears them.
                TxtUIN1.Text = _dataSet.Tables[0].Rows[0]["FHlderUID"].ToString();
                TxtDistrict1.Text = _dataSet.Tables[0].Rows[0]["FHlderITCircle"].ToString();

                CbpContactPan.JSProperties["cpBindFrstHlder"] = _dataSet.Tables[0].Rows[0]["TelOfc"].ToString() + "~" + _dataSet.Tables[0].Rows[0]["TelRes"].ToString()
                + "~" + _dataSet.Tables[0].Rows[0]["FaxNo"].ToString() + "~" + _dataSet.Tables[0].Rows[0]["MobileNo"].ToString()
                + "~" + _dataSet.Tables[0].Rows[0]["EmailID"].ToString()
                + "~" + _dataSet.Tables[0].Rows[0]["FHldrIsPanExmpt"].ToString() + "~" + _dataSet.Tables[0].Rows[0]["FHlderPanNo"].ToString();

                // Only the exact flag "T" written by the save branch counts as saved. An empty or
                // missing flag sets the unsaved property instead, so the client gets exactly one
                // of the two.
                if (_dataSet.Tables[0].Rows[0]["ContactPan"].ToString() == "T")
                {
                    CbpContactPan.JSProperties["cpSaveContactPan"] = "T";
                }
                else
                {
                    CbpContactPan.JSProperties["cpContactPanUnSaved"] = "T";
                }
            }
            #endregion

        }

        /// <summary>
        /// Stores and restores three free-text user fields, with "SaveUserField" and
        /// "BindUserFldUnSaved" as the recognised tokens. The step flag is kept in the "UserFld"
        /// field.
        /// </summary>
        protected void CbpUserDefined_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            oGenericXML = new GenericXML();
            // Both flags are reset so that each response carries at most the one set by this
            // callback.
            CbpUserDefined.JSProperties["cpSaveUserFld"] = null;
            CbpUserDefined.JSProperties["cpUserFldUnSaved"] = null;

            string FullParameter = e.Parameter;

            string[] Parameter = FullParameter.Split('~');
            string callbackType = Parameter[0];

            #region SaveUserField

            if (callbackType == "SaveUserField")
            {
                // The fourth name is the step flag and pairs with the trailing "T" value. The
                // first three pair with the three text boxes in order.
                string[] FldNm = { "UserFld1", "UserFld2", "UserFld3", "UserFld" };
                string[] FldVl = { TxtUsrTxt1.Text.Trim(), TxtUsrTxt2.Text.Trim(), TxtUsrTxt3.Text.Trim(), "T" };
                oGenericXML.Update_XML(CDSLXMLPath, FldNm, FldVl, "CDSLReg");
                // Unlike the contact step, this save returns no data, only the saved signal.
                CbpUserDefined.JSProperties["cpSaveUserFld"] = "T";
            }
            #endregion

            #region BindUserFldUnSaved

            if (callbackType == "BindUserFldUnSaved")
            {
                DataSet _dataSet = oGenericXML.ReadXml(CDSLXMLPath);
                // Each text box takes the stored value unconditionally, so a never-saved field
                // shows empty.
                TxtUsrTxt1.Text = _dataSet.Tables[0].Rows[0]["UserFld1"].ToString();
                TxtUsrTxt2.Text = _dataSet.Tables[0].Rows[0]["UserFld2"].ToString();
                TxtUsrTxt3.Text = _dataSet.Tables[0].Rows[0]["UserFld3"].ToString();

                // Any value other than "T", including an empty string, reports the step as
                // unsaved.
                if (_dataSet.Tables[0].Rows[0]["UserFld"].ToString() == "T")
                {
                    CbpUserDefined.JSProperties["cpSaveUserFld"] = "T";
                }
                else
                {
                    CbpUserDefined.JSProperties["cpUserFldUnSaved"] = "T";
                }
            }
            #endregion
        }

        /// <summary>
        /// Saves and restores the second holder's name, PAN exemption, verification, UID, IT circle
        /// and skip choice under "SHlder"-prefixed fields. The flag field is "SHlder".
        /// </summary>
        protected void CbpSecondAccountHlder_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            oGenericXML = new GenericXML();
            string FullParameter = e.Parameter;

            string[] Parameter = FullParameter.Split('~');
            string callbackType = Parameter[0];

            // The flags are reset after the parameter is parsed but before any branch runs, which
            // gives the same effect as in the other handlers.
            CbpSecondAccountHlder.JSProperties["cpSaveScndAcntHlder"] = null;
            CbpSecondAccountHlder.JSProperties["cpScndAcntHlderUnSaved"] = null;
            #region SaveScndAcntHlder

            if (callbackType == "SaveScndAcntHlder")
            {
                // The exemption answer defaults to "N" and becomes "Y" only when the Y radio is
                // checked. If neither radio is checked, the stored value is still "N".
                string ExemptName="N";
                string ExemptionType1 = "";

                if (rdPanxmptY1.Checked)
                {
                    ExemptName = "Y";
                }
            
                // A null combo value is stored as an empty string, which the bind branch later
                // skips when restoring.
                if (ComboPanExempt2.Value != null)
                {
                    ExemptionType1 = ComboPanExempt2.Value.ToString();
                }
           
                string[] FldNm = { "SkipSHlder", "SHlderTitle", "SHlderFName", "SHlderMName", "SHlderLName", "SHlderSufx",
                                 "SHlderFatherName", "SHldrIsPanExmpt", "SHlderExmptnType", "SHlderPanNo", "SHlderPanVerificatn","SHlderUID","SHlderITCircle",
                                 "SHlder" };
                // The first value is the string form of the skip checkbox's Value. The bind branch
                // treats only the text "True" as checked, so this string form must match that. The
                // last value "T" pairs with the "SHlder" flag name.
                string[] FldVl = { CbSkip1.Value.ToString(), TxtTitl2.Text.Trim(), TxtFName1.Text.Trim(), TxtMName1.Text.Trim(), TxtLName1.Text.Trim(), TxtSufx2.Text.Trim(),
                                 TxtFthrName1.Text.Trim(), ExemptName, ExemptionType1, TxtPan1.Text.Trim(), Convert.ToString(ComboPanVerificatn2.Value), TxtUIN2.Text.Trim(),TxtDistrict2.Text.Trim(),
                                 "T" };
                // Fields not listed here stay as they are in the file, so each step updates only
                // its own fields.
                oGenericXML.Update_XML(CDSLXMLPath, FldNm, FldVl, "CDSLReg");
                CbpSecondAccountHlder.JSProperties["cpSaveScndAcntHlder"] = "T";
            }
            #endregion
        
            #region BindScndAcntHlderUnSaved
            
            if (callbackType == "BindScndAcntHlderUnSaved")
            {
                // Restores every second-holder control from row 0 of the first table, following
                // the same pattern as the other bind branches.
                DataSet _dataSet = oGenericXML.ReadXml(CDSLXMLPath);
                TxtTitl2.Text = _dataSet.Tables[0].Rows[0]["SHlderTitle"].ToString();
                TxtFName1.Text = _dataSet.Tables[0].Rows[0]["SHlderFName"].ToString();
                TxtMName1.Text = _dataSet.Tables[0].Rows[0]["SHlderMName"].ToString();
                TxtLName1.Text = _dataSet.Tables[0].Rows[0]["SHlderLName"].ToString();
                TxtSufx2.Text = _dataSet.Tables[0].Rows[0]["SHlderSufx"].ToString();
                TxtFthrName1.Text = _dataSet.Tables[0].Rows[0]["SHlderFatherName"].ToString();
                // "Y" checks the Y radio and "N" checks the N radio. Any other stored value,
                // including empty, leaves both radios as they were.
                if (_dataSet.Tables[0].Rows[0]["SHldrIsPanExmpt"].ToString() == "Y")
                {
                rdPanxmptY1.Checked = true;
                }
                else if (_dataSet.Tables[0].Rows[0]["SHldrIsPanExmpt"].ToString() == "N")
                {
                rdPanxmptN1.Checked = true;
                }
                // As with the first holder, the combos are set only from non-empty stored values.
                if (_dataSet.Tables[0].Rows[0]["SHlderExmptnType"].ToString() != "")
                {
                 ComboPanExempt2.Value = _dataSet.Tables[0].Rows[0]["SHlderExmptnType"].ToString();
                }
                TxtPan1.Text = _dataSet.Tables[0].Rows[0]["SHlderPanNo"].ToString();
                if (_dataSet.Tables[0].Rows[0]["SHlderPanVerificatn"].ToString() != "")
                {
                    ComboPanVerificatn2.Value = _dataSet.Tables[0].Rows[0]["SHlderPanVerificatn"].ToString();
                }
                TxtUIN2.Text = _dataSet.Tables[0].Rows[0]["SHlderUID"].ToString();
                TxtDistrict2.Text = _dataSet.Tables[0].Rows[0]["SHlderITCircle"].ToString();
                // The checkbox is only ever set to checked here. A stored "False" leaves its
                // current state unchanged rather than clearing it.
                if (_dataSet.Tables[0].Rows[0]["SkipSHlder"].ToString() == "True")
                {
                    CbSkip1.Checked = true;
                }
                // Only the exact flag "T" counts as saved. Anything else sets the unsaved
                // property.
                if (_dataSet.Tables[0].Rows[0]["SHlder"].ToString() == "T")
                {
                    CbpSecondAccountHlder.JSProperties["cpSaveScndAcntHlder"] = "T";
                }
                else
                {
                    CbpSecondAccountHlder.JSProperties["cpScndAcntHlderUnSaved"] = "T";
                }
            }
            #endregion
        }

        /// <summary>
        /// Does the same work as the second-holder handler for the third holder. It uses
        /// "THlder"-prefixed fields, the "THlder" flag and its own set of controls, and accepts the
        /// tokens "SaveThirdAcntHlder" and "BindThirdAcntHlderUnSaved".
        /// </summary>
        protected void CbpThirdAccountHlder_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            oGenericXML = new GenericXML();
            string FullParameter = e.Parameter;

            string[] Parameter = FullParameter.Split('~');
            string callbackType = Parameter[0];

            CbpThirdAccountHlder.JSProperties["cpSaveThirdAcntHlder"] = null;
            CbpThirdAccountHlder.JSProperties["cpThirdAcntHlderUnSaved"] = null;
            #region SaveThirdAcntHlder

            if (callbackType == "SaveThirdAcntHlder")
            {
                // Defaults to "N" unless the third holder's Y radio is checked, so an unanswered
                // choice is stored as "N".
                string ExemptName="N";
                string ExemptionType2 = "";

                if (rdPanxmptY2.Checked)
                {
                    ExemptName = "Y";
                }
            
                if (ComboPanExempt3.Value != null)
                {
                    ExemptionType2 = ComboPanExempt3.Value.ToString();
                }
           
                string[] FldNm = { "SkipTHlder", "THlderTitle", "THlderFName", "THlderMName", "THlderLName", "THlderSufx",
                                 "THlderFatherName", "THldrIsPanExmpt", "THlderExmptnType", "THlderPanNo", "THlderPanVerificatn","THlderUID","THlderITCircle",
                                 "THlder" };
                // Values pair by index with the names above. The skip checkbox's string form must
                // read "True" for the bind branch to re-check it.
                string[] FldVl = { CbSkip2.Value.ToString(), TxtTitl3.Text.Trim(), TxtFName2.Text.Trim(), TxtMName2.Text.Trim(), TxtLName2.Text.Trim(), TxtSufx3.Text.Trim(),
                                 TxtFthrName2.Text.Trim(), ExemptName, ExemptionType2, TxtPan2.Text.Trim(), Convert.ToString(ComboPanVerificatn3.Value), TxtUIN3.Text.Trim(),TxtDistrict3.Text.Trim(),
                                 "T" };
                oGenericXML.Update_XML(CDSLXMLPath, FldNm, FldVl, "CDSLReg");
                CbpThirdAccountHlder.JSProperties["cpSaveThirdAcntHlder"] = "T";
            }
            #endregion

            #region BindThirdAcntHlderUnSaved
            if (callbackType == "BindThirdAcntHlderUnSaved")
            {
                DataSet _dataSet = oGenericXML.ReadXml(CDSLXMLPath);
                TxtTitl3.Text = _dataSet.Tables[0].Rows[0]["THlderTitle"].ToString();
                TxtFName2.Text = _dataSet.Tables[0].Rows[0]["THlderFName"].ToString();
                TxtMName2.Text = _dataSet.Tables[0].Rows[0]["THlderMName"].ToString();
                TxtLName2.Text = _dataSet.Tables[0].Rows[0]["THlderLName"].ToString();
                TxtSufx3.Text = _dataSet.Tables[0].Rows[0]["THlderSufx"].ToString();
                TxtFthrName2.Text = _dataSet.Tables[0].Rows[0]["THlderFatherName"].ToString();
                // Only "Y" or "N" changes a radio. Other stored values leave both radios
                // untouched.
                if (_dataSet.Tables[0].Rows[0]["THldrIsPanExmpt"].ToString() == "Y")
                {
                    rdPanxmptY2.Checked = true;
                }
                else if (_dataSet.Tables[0].Rows[0]["THldrIsPanExmpt"].ToString() == "N")
                {
                    rdPanxmptN2.Checked = true;
                }
                if (_dataSet.Tables[0].Rows[0]["THlderExmptnType"].ToString() != "")
                {
                 ComboPanExempt3.Value = _dataSet.Tables[0].Rows[0]["THlderExmptnType"].ToString();
                }
                TxtPan2.Text = _dataSet.Tables[0].Rows[0]["THlderPanNo"].ToString();
                if (_dataSet.Tables[0].Rows[0]["THlderPanVerificatn"].ToString() != "")
                {
                    ComboPanVerificatn3.Value = _dataSet.Tables[0].Rows[0]["THlderPanVerificatn"].ToString();
                }
                TxtUIN3.Text = _dataSet.Tables[0].Rows[0]["THlderUID"].ToString();
                TxtDistrict3.Text = _dataSet.Tables[0].Rows[0]["THlderITCircle"].ToString();
                // Like the second holder's checkbox, this one is only ever set to checked, never
                // cleared, on restore.
                if (_dataSet.Tables[0].Rows[0]["SkipTHlder"].ToString() == "True")
                {
                    CbSkip2.Checked = true;
                }
                // The "THlder" flag decides which of the two client properties is set, and exactly
                // one of them is set on every bind.
                if (_dataSet.Tables[0].Rows[0]["THlder"].ToString() == "T")
                {
                    CbpThirdAccountHlder.JSProperties["cpSaveThirdAcntHlder"] = "T";
                }
                else
                {
                    CbpThirdAccountHlder.JSProperties["cpThirdAcntHlderUnSaved"] = "T";
                }
            }
            #endregion
        }
    }
