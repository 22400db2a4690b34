/*
 * Reads the course and courseware IDs from the query string on first load and keeps them in view
 * state across postbacks. It then adds a stylesheet link to the page header, switching to the
 * alternate theme when the student's school code is "ZJ004".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class Scorm_Scorm : System.Web.UI.Page
{
    public int CourseID
    {
        // Convert.ToInt32 turns a missing view-state entry (null) into 0, so the ID reads 0 until
        // it is set.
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
        // The query string is read only on the first request; postbacks keep the IDs from view
        // state.
        if (!IsPostBack)
        {
            if (Request.QueryString["CourseWareID"] != null)
            {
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
        Page.Header.Controls.Add(new LiteralControl(css));
    }
}
