/*
 * Does the same setup as the main SCORM page: it stores the course and courseware IDs from the
 * query string in view state on first load and adds a stylesheet link chosen by the student's
 * school code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class Scorm_right : System.Web.UI.Page
{
    public int CourseID
    {
        get { return Convert.ToInt32(ViewState["CourseID"]); }
        set { ViewState["CourseID"] = value; }
    }
    public int CourseWareID
    {
        get { return Convert.ToInt32(ViewState["CourseWareID"]); }
        set { ViewState["CourseWareID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["CourseWareID"] != null)
            {
                // Int32.Parse throws FormatException on a non-numeric value, which fails the page
                // load.
                CourseWareID = Int32.Parse(Request.QueryString["CourseWareID"]);
            }
            if (Request.QueryString["CourseID"] != null)
            {
                CourseID = Int32.Parse(Request.QueryString["CourseID"]);
            }
        }

        string css = "<link href='../App_Themes/ThemeScorm/StyleSheet.css' type='text/css' rel='stylesheet' />";
        if (WebSession.StudentSchoolInfomation.UniversityCode == "ZJ004")
        {
            css = "<link href='../App_Themes/ThemeScormZalsavo/StyleSheet.css' type='text/css' rel='stylesheet' />";
        }
        // The link is added on every request, postbacks included, because controls added to the
        // header in code are not restored from view state.
        Page.Header.Controls.Add(new LiteralControl(css));
    }
}
