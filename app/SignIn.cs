// Stand-in for the larger program's sign-in (not rebuilt): a user of tbl_master_user picks a
// profile type and gets the session keys the pages read, then a link to each page.
using System;
using System.Data;
using System.Web.UI.WebControls;

public class SignIn : System.Web.UI.Page
{
    protected DropDownList CmbUser;
    protected DropDownList CmbProfile;
    protected Panel PnlPages;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request keeps the posted user choice; rebinding on a postback
        // would reset it before BtnSignIn_Click reads it.
        if (IsPostBack) return;
        CmbUser.DataSource = new GenericMethod().GetDataTable("tbl_master_user", "user_id,user_name", "user_status='1'");
        CmbUser.DataTextField = "user_name";
        CmbUser.DataValueField = "user_id";
        CmbUser.DataBind();
        // Shows the page links when the session already holds a user.
        PnlPages.Visible = Session["userid"] != null;
    }

    protected void BtnSignIn_Click(object sender, EventArgs e)
    {
        GenericMethod oGenericMethod = new GenericMethod();
        DataTable Company = oGenericMethod.GetDataTable("tbl_master_company, tbl_master_companyexchange", "cmp_internalid,exch_TMCODE", "cmp_internalid=exch_compId");
        DateTime Today = oGenericMethod.GetDate();
        Session["userid"] = CmbUser.SelectedValue;
        Session["EntryProfileType"] = CmbProfile.SelectedValue;
        // Company and segment come from the first joined row; with no row, Rows[0] throws.
        Session["LastCompany"] = Company.Rows[0]["cmp_internalid"].ToString();
        Session["userCompanyHierarchy"] = Company.Rows[0]["cmp_internalid"].ToString();
        Session["UserSegID"] = Company.Rows[0]["exch_TMCODE"].ToString();
        // The year starts in April: months 4 to 12 of year Y give "Y-Y+1", and months 1 to 3 give
        // "Y-1-Y", using the database server's date.
        Session["LastFinYear"] = (Today.Month > 3 ? Today.Year : Today.Year - 1) + "-" + (Today.Month > 3 ? Today.Year + 1 : Today.Year);
        Session["serverdate"] = Today.ToString();
        PnlPages.Visible = true;
    }
}
