/*
 * Fills the header labels for a SCORM session on every request: it parses the courseware and
 * course IDs from the query string and looks up PrelectorName and the course name through the
 * business-logic classes. It hides divlogo for school code "ZJ004" and adds the matching
 * stylesheet link. Each ID is stored in view state before its bind method runs, because those
 * methods read the property and not the query string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.WebBase;
public partial class Scorm_top : System.Web.UI.Page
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
    protected string UserName
    {
        get { return WebSession.User.LoginName; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // There is no IsPostBack check here, unlike the other frame pages, so the IDs are parsed
        // again and the labels bound again on every request.
        if (Request.QueryString["CourseWareID"] != null)
        {
            CourseWareID = Int32.Parse(Request.QueryString["CourseWareID"]);
            bindPrelectorName();
        }
        if (Request.QueryString["CourseID"] != null)
        {
            CourseID = Int32.Parse(Request.QueryString["CourseID"]);
            bindCourseName();
        }
        if (WebSession.StudentSchoolInfomation.UniversityCode == "ZJ004")
        {
            divlogo.Visible = false;
        }
        string css = "<link href='../App_Themes/ThemeScorm/StyleSheet.css' type='text/css' rel='stylesheet' />";
        if (WebSession.StudentSchoolInfomation.UniversityCode == "ZJ004")
        {
            css = "<link href='../App_Themes/ThemeScormZalsavo/StyleSheet.css' type='text/css' rel='stylesheet' />";
        }
        Page.Header.Controls.Add(new LiteralControl(css));
    }

    private void bindCourseName()
    {
        Tb_e_CourseLogic LogicObj = new Tb_e_CourseLogic();
        this.Lab_CourseName.Text = LogicObj.GetCourseNameByCourseID(this.CourseID);
        // The second label copies the first, so the course name appears in both places.
        this.Lab_CourseName2.Text = this.Lab_CourseName.Text;
    }

    private void bindPrelectorName()
    {
        Rs_e_CoursewareExpandInfoLogic LogicObj = new Rs_e_CoursewareExpandInfoLogic();
        Rs_e_CoursewareExpandInfo model = LogicObj.GetByCoursewareId(this.CourseWareID);
        this.Lab_PrelectorName.Text = model.PrelectorName;
    }
}
