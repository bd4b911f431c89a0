/*
 * Serves the callback of the product-details panel on the DP account creation page. The callback
 * parameter is a "~"-separated string, and its first token selects one of three actions: bind,
 * save, or reload saved input. Every call first clears the panel's three client properties and
 * rebinds all of its lookup lists. The save action writes the form into the registration XML at
 * CDSLXMLPath and reads it back. The reload action copies that XML back into the controls. Each
 * action returns a six-part "~"-joined applicant summary in cpBindProductDtls, and the save and
 * reload actions also set a 'T' flag.
 */
using System;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using System.Data.SqlClient;
using System.Data;
using System.Web.SessionState;
using System.Globalization;

public partial class ELRONO_CreateDPAccount : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Expects a parameter such as "BindProductDtls~&lt;application no&gt;". A first token matching
    /// none of the three actions still rebinds the lists and clears the client properties, but sets
    /// no result. The three branches are separate if statements, yet only one can match because
    /// they compare the same string.
    /// </summary>
    protected void CbpProductDtls_Callback(object source, CallbackEventArgsBase e)
    {
        // New helper instances are created on every callback and stored in page fields, so both
        // the XML branches and the list binding below use these objects rather than any left from
        // an earlier request.
        oGenericXML = new GenericXML();
        oGenericMethod = new GenericMethod();

        // Only the BindProductDtls branch reads a second token, strArr[1]. That action therefore
        // needs the application number after the "~", or indexing the array throws.
        string[] strArr = e.Parameter.Split('~');
        String WhichCall = strArr[0];

        // All three properties are nulled before any branch runs. The client therefore receives
        // only the values this call sets, and the two flags below are never sent together with
        // stale values.
        CbpProductDtls.JSProperties["cpBindProductDtls"] = null;
        CbpProductDtls.JSProperties["cpSaveProductDtls"] = null;
        CbpProductDtls.JSProperties["cpProductDtlsUnSaved"] = null;

        // These three lists come ready-made from GenericMethod. The lists that follow are built
        // from a table, a where clause and a select list. Binding happens on every callback,
        // whatever action is requested.
        BindAjaxList(oGenericMethod.GetEducationData(), TxtEduDegree);
        BindAjaxList(oGenericMethod.GetGeographicalData(), TxtGeoCode);
        BindAjaxList(oGenericMethod.GetLanguageData(), TxtLang);

        // The select list yields TextField and ValueField columns, and Top 10 caps each list at
        // ten rows. ValueField joins the trimmed ID, cast to varchar(10), with the trimmed type
        // code by "~". For example, ID 12 with type code "01" gives "12~01". That combined string
        // is what the matching _hidden field holds and what the save path stores as the *Value
        // entry.
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName='Staff / Relative Code' and CdslStaticData_Description like '%RequestLetter%'", "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtStaffRel);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='Security Type' and CdslStaticData_Description like '%RequestLetter%'", "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtSecAccess);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='BO Category' and CdslStaticData_Description like '%RequestLetter%'", "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtBoCatg);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='Tax Deduction Status' and CdslStaticData_Description like '%RequestLetter%'", "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtBenTaxStatus);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='Account Currency' and CdslStaticData_Description like '%RequestLetter%'", "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtDividndCurncy);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='BO Status/Sub-Status' and CdslStaticData_Description like '%RequestLetter%'", "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtBoSubstatus);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='BO Statement Cycle Code' and CdslStaticData_Description like '%RequestLetter%'", "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtBOStatemntCycle);
        // The same 'Bank account Type' query feeds two controls, the beneficiary bank account type
        // here and the dividend bank account type on the next line, so both offer the same
        // choices.
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='Bank account Type' and CdslStaticData_Description like '%RequestLetter%'", "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtBENFBnkAcType);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='Bank account Type' and CdslStaticData_Description like '%RequestLetter%'", "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtDIVNDBnkAcType);
        BindAjaxList("Master_CdslStaticDataCode where CdslStaticData_FieldName ='Clearing House Id' and CdslStaticData_Description like '%RequestLetter%'", "Top 10 CdslStaticData_Description TextField,Cast(Ltrim(Rtrim(CdslStaticData_ID)) as Varchar(10))+'~'+Ltrim(Rtrim(CdslStaticData_TypeCode))ValueField", "", "", "", TxtClrngCorpID);
        // Currency lists differ from the static-data lists. TextField is the name followed by the
        // bracketed trimmed symbol, for example name "N" and symbol "S" give "N[S]". ValueField is
        // only the trimmed ID, with no "~" type code.
        BindAjaxList("Master_Currency", "Top 10 Currency_Name+'['+ltrim(rtrim(Currency_Symbol))+']' TextField,Cast(Ltrim(Rtrim(Currency_ID)) as Varchar(10))ValueField", "", "", "", TxtBENFBnkCCY);
        BindAjaxList("Master_Currency", "Top 10 Currency_Name+'['+ltrim(rtrim(Currency_Symbol))+']' TextField,Cast(Ltrim(Rtrim(Currency_ID)) as Varchar(10))ValueField", "", "", "", TxtDIVNDBnkCCY);

        // The page fields are assigned before FetchData runs. Only the application number comes
        // from the parameter; the others are blank, the dates are 01-01-1900, and paging is page 1
        // of size 10. Because day and month are both 1, that date string parses the same whichever
        // culture orders day and month.
        if (WhichCall == "BindProductDtls")
        {
            EntryType = "Add";
            FName = "";
            MName = "";
            LName = "";
            ClientType = "";
            AplicatnNo = strArr[1];
            FormNo = "";
            AplicatnDate = Convert.ToDateTime("01-01-1900");
            PanNo = "";
            DOB = Convert.ToDateTime("01-01-1900");
            EmailID = "";
            PageNumber = 1;
            PageSize = 10;

            DataSet dtReader = FetchData();
            // Reads row 0 of table 0, so FetchData must return at least one row or indexing
            // throws. The summary's fourth part comes from GAIncome here, whereas the two XML
            // branches take it from AnnualIncomeText.
            CbpProductDtls.JSProperties["cpBindProductDtls"] = dtReader.Tables[0].Rows[0]["DOB"].ToString() + "~" + dtReader.Tables[0].Rows[0]["GenderText"].ToString() + "~" + dtReader.Tables[0].Rows[0]["OccupationText"].ToString() + "~" + dtReader.Tables[0].Rows[0]["GAIncome"].ToString() + "~" + dtReader.Tables[0].Rows[0]["NationalityText"].ToString() + "~" + dtReader.Tables[0].Rows[0]["StatusText"].ToString();
        }


        // Save action: copies every product-detail control into the registration XML, re-reads it,
        // and reports success with cpSaveProductDtls.
        if (WhichCall == "SaveProductDtls")
        {
            // When the smart-card combo is "N", the card number and PIN boxes are emptied before
            // the values array is built, so those two entries are stored blank.
            if (ComboSmartCrd.Value.ToString() == "N")
            {
                TxtSmartCrd.Text = "";
                TxtSmrtCrdPin.Text = "";
            }

            // Names and values are matched by position. XMLField[i] is written with
            // XMLFeildValue[i], so adding, removing or reordering a field must be done at the same
            // index in both arrays. Each lookup contributes a Text/Value pair: the visible text
            // and the hidden-field value built by the list queries above.
            string[] XMLField = { "DPIntrnlRefNo", "MaturityDt", "LifeStyle",
                                        "GeoCodeText","GeoCodeValue","EducationText","EducationValue","BOFeeType","LanguageText","LanguageValue","Catagory4","Bank5",
                                        "RelativeText","RelativeValue","StaffCode","RGESS","AnnualRpt","PSIFlag","ERDFlag","BSDACFlag","SecurityAccessText",
                                        "SecurityAccessValue","BOCategoryText","BOCategoryValue","BOSettPlng","DBIFSC","RBIRefNo","RBIAprvlDt","SEBIRegNo",
                                        "BenTaxDeductStatusText","BenTaxDeductStatusValue","SmartCardReq","SmartCardNo","SmartCardPin","ECS","ElectronicCnfrmatn",
                                        "DividndCurncyText","DividndCurncyValue","GroupCode","BOSubStatusText","BOSubStatusValue","ClrngCorporatnIDText",
                                        "ClrngCorporatnIDValue","ClrngMembrID","StckExchng","ConfrmatnWavd","TradngID","BOStatemntCycleText",
                                        "BOStatemntCycleValue","BENFBnkCode","BENFBnkAcTypeText","BENFBnkAcTypeValue","BENFBnkAcNo",
                                        "BENFBnkCCYText","BENFBnkCCYValue","DIVNDBnkAcTypeText","DIVNDBnkAcTypeValue","DIVNDBnkCode",
                                        "DIVNDAcNo","DIVNDBnkCCYText","DIVNDBnkCCYValue","ProductDtls","SHlder","THlder"};

            // The first slot, DPIntrnlRefNo, is always saved as empty. Dates are written as
            // MM-dd-yyyy and read back in the invariant culture, which parses that order. The last
            // three values, "T","T","T", mark ProductDtls, SHlder and THlder as saved.
            string[] XMLFeildValue = { "",
                                        MaturityDt.Date.ToString("MM-dd-yyyy"),TxtLifeStyle.Text.Trim(),
                                        TxtGeoCode.Text.Trim(),TxtGeoCode_hidden.Value,TxtEduDegree.Text.Trim(),TxtEduDegree_hidden.Value,TxtBoFee.Text.Trim(),TxtLang.Text.Trim(),TxtLang_hidden.Value,
                                        TxtCatg4.Text.Trim(),TxtBnkOptn5.Text.Trim(),TxtStaffRel.Text.Trim(),TxtStaffRel_hidden.Value,
                                        TxtStafCode.Text.Trim(),ComboRGESS.Value.ToString(),ComboAnualReprt.Value.ToString(),ComboPledge.Value.ToString(),
                                        ComboRTA.Value.ToString(),ComboBSDA.Value.ToString(),TxtSecAccess.Text.Trim(),TxtSecAccess_hidden.Value,TxtBoCatg.Text.Trim(),TxtBoCatg_hidden.Value,
                                        ComboBOsett.Value.ToString(),TxtIFSC.Text.Trim(),TxtRBIRef.Text.Trim(),RBIaprvDt.Date.ToString("MM-dd-yyyy"),TxtSebiReg.Text.Trim(),TxtBenTaxStatus.Text.Trim(),TxtBenTaxStatus_hidden.Value,
                                        ComboSmartCrd.Value.ToString(),TxtSmartCrd.Text.Trim(),TxtSmrtCrdPin.Text.Trim(),ComboEcsMandate.Value.ToString(),TxtElectronicConfrmatn.Text.Trim(),TxtDividndCurncy.Text.Trim(),TxtDividndCurncy_hidden.Value,TxtGrpCode.Text.Trim(),TxtBoSubstatus.Text.Trim(),TxtBoSubstatus_hidden.Value,
                                        TxtClrngCorpID.Text.Trim(),TxtClrngCorpID_hidden.Value,TxtClrngMmbrID.Text.Trim(),TxtStckExchng.Text.Trim(),ComboConfrmatnWavd.Value.ToString(),TxtTtradngID.Text.Trim(),TxtBOStatemntCycle.Text.Trim(),TxtBOStatemntCycle_hidden.Value,
                                        TxtBENFBnkCode.Text.Trim(),TxtBENFBnkAcType.Text.Trim(),TxtBENFBnkAcType_hidden.Value,TxtBENFBnkAcNo.Text.Trim(),TxtBENFBnkCCY.Text.Trim(),TxtBENFBnkCCY_hidden.Value,
                                        TxtDIVNDBnkAcType.Text.Trim(),TxtDIVNDBnkAcType_hidden.Value,TxtDIVNDBnkCode.Text.Trim(),TxtDIVNDBnkAcNo.Text.Trim(),TxtDIVNDBnkCCY.Text.Trim(),TxtDIVNDBnkCCY_hidden.Value,"T","T","T"};


            // The paired arrays, the node name CDSLReg and the file at CDSLXMLPath are handed to
            // Update_XML. Every field in the lists, including the "T" flags, goes through this one
            // call.
            oGenericXML.Update_XML(CDSLXMLPath, XMLField, XMLFeildValue, "CDSLReg");


            // Reading the file again after the write builds the summary from the stored data
            // rather than from the controls. The XML must therefore contain the DOB, GenderText,
            // OccupationText, AnnualIncomeText, NationalityText and StatusText columns.
            DataSet dsReader = oGenericXML.ReadXml(CDSLXMLPath);
            CbpProductDtls.JSProperties["cpBindProductDtls"] = dsReader.Tables[0].Rows[0]["DOB"].ToString() + "~" + dsReader.Tables[0].Rows[0]["GenderText"].ToString() + "~" + dsReader.Tables[0].Rows[0]["OccupationText"].ToString() + "~" + dsReader.Tables[0].Rows[0]["AnnualIncomeText"].ToString() + "~" + dsReader.Tables[0].Rows[0]["NationalityText"].ToString() + "~" + dsReader.Tables[0].Rows[0]["StatusText"].ToString();
            // A char 'T' is placed in the property. The client reads it as the sign that the save
            // finished, and it is set only after the write and the re-read have both succeeded.
            CbpProductDtls.JSProperties["cpSaveProductDtls"] = 'T';
        }

        // Reload action: restores previously saved product details from the XML into the controls,
        // then reports whether the section has been saved.
        if (WhichCall == "BindProductDtlsUnSaved")
        {
            // Every column named below is read by name from row 0 of table 0. The XML must
            // therefore contain all of them, and at least one row, or the indexer throws.
            DataSet dsReader = oGenericXML.ReadXml(CDSLXMLPath);

            // An empty stored date is skipped because converting "" throws. The picker then keeps
            // its current date. A stored value of "03-15-2024" restores as 15 March 2024.
            if (dsReader.Tables[0].Rows[0]["MaturityDt"].ToString() != "")
            {
                MaturityDt.Date = Convert.ToDateTime(dsReader.Tables[0].Rows[0]["MaturityDt"], CultureInfo.InvariantCulture);
            }

            // Text boxes are assigned without a check, so an empty stored value simply clears the
            // box.
            TxtLifeStyle.Text = dsReader.Tables[0].Rows[0]["LifeStyle"].ToString();
            TxtGeoCode.Text = dsReader.Tables[0].Rows[0]["GeoCodeText"].ToString();
            TxtEduDegree.Text = dsReader.Tables[0].Rows[0]["EducationText"].ToString();
            TxtBoFee.Text = dsReader.Tables[0].Rows[0]["BOFeeType"].ToString();
            TxtLang.Text = dsReader.Tables[0].Rows[0]["LanguageText"].ToString();
            TxtCatg4.Text = dsReader.Tables[0].Rows[0]["Catagory4"].ToString();
            TxtBnkOptn5.Text = dsReader.Tables[0].Rows[0]["Bank5"].ToString();
            TxtStaffRel.Text = dsReader.Tables[0].Rows[0]["RelativeText"].ToString();
            TxtStafCode.Text = dsReader.Tables[0].Rows[0]["StaffCode"].ToString();

            // Combos are set only when a value is stored. An empty entry leaves the combo's
            // existing selection in place instead of assigning an empty value.
            if (dsReader.Tables[0].Rows[0]["RGESS"].ToString() != "")
            {
                ComboRGESS.Value = dsReader.Tables[0].Rows[0]["RGESS"].ToString();
            }
            if (dsReader.Tables[0].Rows[0]["AnnualRpt"].ToString() != "")
            {
                ComboAnualReprt.Value = dsReader.Tables[0].Rows[0]["AnnualRpt"].ToString();
            }
            if (dsReader.Tables[0].Rows[0]["PSIFlag"].ToString() != "")
            {
                ComboPledge.Value = dsReader.Tables[0].Rows[0]["PSIFlag"].ToString();
            }
            if (dsReader.Tables[0].Rows[0]["ERDFlag"].ToString() != "")
            {
                ComboRTA.Value = dsReader.Tables[0].Rows[0]["ERDFlag"].ToString();
            }
            if (dsReader.Tables[0].Rows[0]["BSDACFlag"].ToString() != "")
            {
                ComboBSDA.Value = dsReader.Tables[0].Rows[0]["BSDACFlag"].ToString();
            }

            TxtSecAccess.Text = dsReader.Tables[0].Rows[0]["SecurityAccessText"].ToString();
            TxtBoCatg.Text = dsReader.Tables[0].Rows[0]["BOCategoryText"].ToString();

            if (dsReader.Tables[0].Rows[0]["BOSettPlng"].ToString() != "")
            {
                ComboBOsett.Value = dsReader.Tables[0].Rows[0]["BOSettPlng"].ToString();
            }

            TxtIFSC.Text = dsReader.Tables[0].Rows[0]["DBIFSC"].ToString();
            TxtRBIRef.Text = dsReader.Tables[0].Rows[0]["RBIRefNo"].ToString();

            // Same empty-string guard as the maturity date. The RBI approval date was saved in
            // MM-dd-yyyy by the save action.
            if (dsReader.Tables[0].Rows[0]["RBIAprvlDt"].ToString() != "")
            {
                RBIaprvDt.Date = Convert.ToDateTime(dsReader.Tables[0].Rows[0]["RBIAprvlDt"], CultureInfo.InvariantCulture);
            }

            TxtSebiReg.Text = dsReader.Tables[0].Rows[0]["SEBIRegNo"].ToString();
            TxtBenTaxStatus.Text = dsReader.Tables[0].Rows[0]["BenTaxDeductStatusText"].ToString();

            // The smart-card choice is restored before the number and PIN. After a save with "N",
            // both of those come back empty, because they were blanked before writing.
            if (dsReader.Tables[0].Rows[0]["SmartCardReq"].ToString() != "")
            {
                ComboSmartCrd.Value = dsReader.Tables[0].Rows[0]["SmartCardReq"].ToString();
            }

            // Card number and PIN are restored whatever the combo value is. They are empty only
            // because the save action cleared them.
            TxtSmartCrd.Text = dsReader.Tables[0].Rows[0]["SmartCardNo"].ToString();
            TxtSmrtCrdPin.Text = dsReader.Tables[0].Rows[0]["SmartCardPin"].ToString();

            if (dsReader.Tables[0].Rows[0]["ECS"].ToString() != "")
            {
                ComboEcsMandate.Value = dsReader.Tables[0].Rows[0]["ECS"].ToString();
            }

            TxtElectronicConfrmatn.Text = dsReader.Tables[0].Rows[0]["ElectronicCnfrmatn"].ToString();
            TxtDividndCurncy.Text = dsReader.Tables[0].Rows[0]["DividndCurncyText"].ToString();
            TxtGrpCode.Text = dsReader.Tables[0].Rows[0]["GroupCode"].ToString();
            TxtBoSubstatus.Text = dsReader.Tables[0].Rows[0]["BOSubStatusText"].ToString();
            TxtClrngCorpID.Text = dsReader.Tables[0].Rows[0]["ClrngCorporatnIDText"].ToString();
            TxtClrngMmbrID.Text = dsReader.Tables[0].Rows[0]["ClrngMembrID"].ToString();
            TxtStckExchng.Text = dsReader.Tables[0].Rows[0]["StckExchng"].ToString();

            if (dsReader.Tables[0].Rows[0]["ConfrmatnWavd"].ToString() != "")
            {
                ComboConfrmatnWavd.Value = dsReader.Tables[0].Rows[0]["ConfrmatnWavd"].ToString();
            }
            // Trading ID and statement-cycle text follow the confirmation-waived combo. As with
            // the other lookups, the statement cycle's hidden value is restored further down.
            TxtTtradngID.Text = dsReader.Tables[0].Rows[0]["TradngID"].ToString();
            TxtBOStatemntCycle.Text = dsReader.Tables[0].Rows[0]["BOStatemntCycleText"].ToString();

            // The beneficiary and dividend bank groups are restored field by field. The dividend
            // account number is read from the DIVNDAcNo column, which is the name the save action
            // writes it under.
            TxtBENFBnkCode.Text = dsReader.Tables[0].Rows[0]["BENFBnkCode"].ToString();
            TxtBENFBnkAcType.Text = dsReader.Tables[0].Rows[0]["BENFBnkAcTypeText"].ToString();
            TxtBENFBnkAcNo.Text = dsReader.Tables[0].Rows[0]["BENFBnkAcNo"].ToString();
            TxtBENFBnkCCY.Text = dsReader.Tables[0].Rows[0]["BENFBnkCCYText"].ToString();
            TxtDIVNDBnkAcType.Text = dsReader.Tables[0].Rows[0]["DIVNDBnkAcTypeText"].ToString();
            TxtDIVNDBnkCode.Text = dsReader.Tables[0].Rows[0]["DIVNDBnkCode"].ToString();
            TxtDIVNDBnkAcNo.Text = dsReader.Tables[0].Rows[0]["DIVNDAcNo"].ToString();
            TxtDIVNDBnkCCY.Text = dsReader.Tables[0].Rows[0]["DIVNDBnkCCYText"].ToString();


            // Hidden values are restored separately from the visible texts above. Each must stay
            // paired with its text, or a later save would store text from one choice with the
            // "ID~code" value of another.
            TxtGeoCode_hidden.Value = dsReader.Tables[0].Rows[0]["GeoCodeValue"].ToString();
            TxtEduDegree_hidden.Value = dsReader.Tables[0].Rows[0]["EducationValue"].ToString();
            TxtLang_hidden.Value = dsReader.Tables[0].Rows[0]["LanguageValue"].ToString();
            TxtStaffRel_hidden.Value = dsReader.Tables[0].Rows[0]["RelativeValue"].ToString();
            TxtSecAccess_hidden.Value = dsReader.Tables[0].Rows[0]["SecurityAccessValue"].ToString();
            TxtBoCatg_hidden.Value = dsReader.Tables[0].Rows[0]["BOCategoryValue"].ToString();
            TxtBenTaxStatus_hidden.Value = dsReader.Tables[0].Rows[0]["BenTaxDeductStatusValue"].ToString();
            TxtDividndCurncy_hidden.Value = dsReader.Tables[0].Rows[0]["DividndCurncyValue"].ToString();
            TxtBoSubstatus_hidden.Value = dsReader.Tables[0].Rows[0]["BOSubStatusValue"].ToString();
            TxtClrngCorpID_hidden.Value = dsReader.Tables[0].Rows[0]["ClrngCorporatnIDValue"].ToString();
            TxtBOStatemntCycle_hidden.Value = dsReader.Tables[0].Rows[0]["BOStatemntCycleValue"].ToString();
            TxtBENFBnkAcType_hidden.Value = dsReader.Tables[0].Rows[0]["BENFBnkAcTypeValue"].ToString();
            TxtBENFBnkCCY_hidden.Value = dsReader.Tables[0].Rows[0]["BENFBnkCCYValue"].ToString();
            TxtDIVNDBnkAcType_hidden.Value = dsReader.Tables[0].Rows[0]["DIVNDBnkAcTypeValue"].ToString();
            TxtDIVNDBnkCCY_hidden.Value = dsReader.Tables[0].Rows[0]["DIVNDBnkCCYValue"].ToString();

            // Builds the same six-part summary as the save action, from the same columns, so the
            // client receives an identical format after a save and after a reload.
            CbpProductDtls.JSProperties["cpBindProductDtls"] = dsReader.Tables[0].Rows[0]["DOB"].ToString() + "~" + dsReader.Tables[0].Rows[0]["GenderText"].ToString() + "~" + dsReader.Tables[0].Rows[0]["OccupationText"].ToString() + "~" + dsReader.Tables[0].Rows[0]["AnnualIncomeText"].ToString() + "~" + dsReader.Tables[0].Rows[0]["NationalityText"].ToString() + "~" + dsReader.Tables[0].Rows[0]["StatusText"].ToString();

            // ProductDtls holds "T" only after the save action has run, because it is written as
            // one of the trailing "T" values. Exactly one of the two flags is set here: saved or
            // unsaved.
            if (dsReader.Tables[0].Rows[0]["ProductDtls"].ToString() == "T")
            {
                CbpProductDtls.JSProperties["cpSaveProductDtls"] = 'T';
            }
            else
            {
                CbpProductDtls.JSProperties["cpProductDtlsUnSaved"] = 'T';
            }
        }
    }
}
