/*
 * Holds applicant details and paging values for a DP account creation page, keeping some state in
 * view state and some in session. Plain fields hold the applicant's name, client type, application
 * date, form number, PAN, birth date and email. View state keeps the user id and entry profile
 * type, while session shares the application number, company, CDSL XML path and entry type under
 * fixed keys. Helper methods attach a client-side ajax lookup to text boxes and fill three
 * PAN-exemption dropdowns from one table query.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxCallbackPanel;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxPopupControl;
using DevExpress.Web.ASPxGridView;
using System.Data.SqlClient;


public partial class ELRONO_CreateDPAccount : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    AspxHelper oAspxHelper = new AspxHelper();
    GenericMethod oGenericMethod=new GenericMethod();
    GenericStoreProcedure oGenericStoreProcedure=new GenericStoreProcedure();
    GenericXML oGenericXML=new GenericXML();
    /// <summary>
    /// These paging and applicant fields are plain instance fields, so they reset with each
    /// request; only the ViewState or Session values below outlive a postback.
    /// </summary>
    int PageSize;
    int PageNumber;
    string FName;
    string MName;
    string LName;
    string ClientType;
    DateTime AplicatnDate;
    string FormNo;
    string PanNo;
    DateTime DOB;
    string EmailID;
    public int P_PageSize
    {
        get { return PageSize; }
        set { PageSize = value; }
    }
    public int P_PageNumber
    {
        get { return PageNumber; }
        set { PageNumber = value; }
    }

    public string P_FName
    {
        get { return FName; }
        set { FName = value; }
    }

    public string P_MName
    {
        get { return MName; }
        set { MName = value; }
    }


    public string P_LName
    {
        get { return LName; }
        set { LName = value; }
    }


    public string P_ClientType
    {
        get { return ClientType; }
        set { ClientType = value; }
    }
    public string P_FormNo
    {
        get { return FormNo; }
        set { FormNo = value; }
    }

    public DateTime P_AplicatnDate
    {
        get { return AplicatnDate; }
        set { AplicatnDate = value; }
    }

    public string P_PanNo
    {
        get { return PanNo; }
        set { PanNo = value; }
    }

    public DateTime P_DOB
    {
        get { return DOB; }
        set { DOB = value; }
    }

    public String P_EmailID
    {
        get { return EmailID; }
        set { EmailID = value; }
    }
    /// <summary>
    /// Stored in ViewState, so it survives postbacks of this page only; the cast yields null until
    /// it is first set.
    /// </summary>
    public String _UserID
    {
        get { return (String)ViewState["_UserID"]; }
        set { ViewState["_UserID"] = value; }
    }
    /// <summary>
    /// Session-backed under a fixed key, so any page using the same key shares this value across
    /// requests; it returns null until set.
    /// </summary>
    public String AplicatnNo
    {
        get { return (String)Session["P_AplicatnNo"]; }
        set { Session["P_AplicatnNo"] = value; }
    }
    public String CompanyID
    {
        get { return (String)Session["LastCompany"]; }
        set { Session["LastCompany"] = value; }
    }
    public String _EntryProfileType
    {
        get { return (String)ViewState["_EntryProfileType"]; }
        set { ViewState["_EntryProfileType"] = value; }
    }
    public String CDSLXMLPath
    {
        get { return (String)Session["CDSL_XMLPath"]; }
        set { Session["CDSL_XMLPath"] = value; }
    }

    public String EntryType
    {
        get { return (String)Session["Entry_Type"]; }
        set { Session["Entry_Type"] = value; }
    }

    #region Bind Ajax List
    /// <summary>
    /// Joins the parts as Table, FieldName, WhereClause, GroupBy, OrderBy, which is not the
    /// parameter order; e.g. T, F, W, OrderBy O and an empty GroupBy give "T $F $W $$O".
    /// </summary>
    private void BindAjaxList(string Table, string FieldName, string WhereClause, string OrderBy, string GroupBy, TextBox TxtBoxName)
    {
        string query = (Table + " $" + FieldName + " $" + WhereClause + " $" + GroupBy + "$" + OrderBy);
        // Escapes single quotes so the query stays inside the single-quoted fourth argument of the
        // generated CallAjax call.
        query = query.Replace("'", "\\'");
        TxtBoxName.Attributes.Add("onkeyup", "CallAjax(this,'GenericAjaxList',event,'" + query + "')");
    }
    /// <summary>
    /// Inserts the caller's string as given, with no quote escaping, so any single quotes in it
    /// must already be escaped.
    /// </summary>
    private void BindAjaxList(string CombinedQuery, TextBox TxtBoxName)
    {
        TxtBoxName.Attributes.Add("onkeyup", "CallAjax(this,'GenericAjaxList',event,'" + CombinedQuery + "')");
    }
    #endregion
    #region Bind PanExempt
    private void BindPanExempt()
    {
        oAspxHelper = new AspxHelper();
        // A single query feeds all three dropdowns; each shows the description column and uses the
        // id column as its value.
        DataTable dtCountry = oDBEngine.GetDataTable("Master_PANExemptCategory", "PANExemptCategory_Description,PANExemptCategory_id", "PanExemptCategory_ID is not null");
        oAspxHelper.Bind_Combo(ComboPanExempt1, dtCountry, "PANExemptCategory_Description", "PANExemptCategory_id", 0);
        oAspxHelper.Bind_Combo(ComboPanExempt2, dtCountry, "PANExemptCategory_Description", "PANExemptCategory_id", 0);
        oAspxHelper.Bind_Combo(ComboPanExempt3, dtCountry, "PANExemptCategory_Description", "PANExemptCategory_id", 0);

    }
    #endregion
}
