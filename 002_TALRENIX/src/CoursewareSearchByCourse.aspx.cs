/*
 * Course-based courseware page with two university/course pairs. ddlUniversity and ddlCourse
 * choose the source course, whose courseware CourseCoursewareList1 shows, filtered by ddlState.
 * ddlUniversity1 and ddlCourse1 choose the target course for copying links. The two links hlk_Add
 * and hlk_Promulgate carry the selected source course ID, and they are set on the server and again
 * in the browser when ddlCourse changes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.WebBase;

public partial class Admin_CoursewareManager_Search_CoursewareSearchByCourse : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InitPage();
            // Runs the search once on first load, so the list shows the first course of the first
            // university.
            btnSearch_Click(sender, e);
        }
    }

    private void InitPage()
    {
        BindUniversity();
        if (ddlUniversity.Items.Count > 0)
        {
            BindCourse();
        }
        if (ddlUniversity1.Items.Count > 0)
        {
            BindCourse1();
        }

        // When the course changes, the browser calls SetUrl once for each link with the link ID,
        // the course dropdown ID and the base URL ending in courseid=, so the links follow the
        // selection without a postback.
        ddlCourse.Attributes.Add("onchange", string.Format("SetUrl({0},{1},'{2}');SetUrl({3},{1},'{4}');", hlk_Add.ClientID, ddlCourse.ClientID, string.Format("{0}/Admin/CoursewareManager/Register/CoursewareRegister.aspx?courseid=", WebUtility.AppPath), hlk_Promulgate.ClientID, string.Format("{0}/Admin/CoursewareManager/Promulgate/PromulgateForCourse.aspx?courseid=", WebUtility.AppPath)));

    }

    private void BindUniversity()
    {
        ddlUniversity.DataSource = AdminContext.GetEnvironmentsByType("University");
        ddlUniversity.DataTextField = "Name";
        ddlUniversity.DataValueField = "Parm";
        ddlUniversity.DataBind();

        ddlUniversity1.DataSource = AdminContext.GetEnvironmentsByType("University");
        ddlUniversity1.DataTextField = "Name";
        ddlUniversity1.DataValueField = "Parm";
        ddlUniversity1.DataBind();
    }

    private void BindCourse()
    {
        UniversityLogic l = new UniversityLogic();
        DataTable courseList = l.GetCoursesByUniversity(ddlUniversity.SelectedValue);

        ddlCourse.DataSource = courseList;
        ddlCourse.DataTextField = "CourseName";
        ddlCourse.DataValueField = "CourseID";
        ddlCourse.DataBind();

        // The links get the selected course ID only when the university has courses; otherwise
        // they are cleared.
        if (ddlCourse.Items.Count > 0)
        {
            hlk_Add.NavigateUrl = string.Format("{0}/Admin/CoursewareManager/Register/CoursewareRegister.aspx?courseid={1}", WebUtility.AppPath,ddlCourse.SelectedValue.ToString ());
            hlk_Promulgate.NavigateUrl = string.Format("{0}/Admin/CoursewareManager/Promulgate/PromulgateForCourse.aspx?courseid={1}", WebUtility.AppPath, ddlCourse.SelectedValue.ToString());

        }
        else
        {
            hlk_Add.NavigateUrl = "";
            hlk_Promulgate.NavigateUrl = "";
        }
    }

    private void BindCourse1()
    {
        UniversityLogic l = new UniversityLogic();
        DataTable courseList = l.GetCoursesByUniversity(ddlUniversity1.SelectedValue);

        ddlCourse1.DataSource = courseList;
        ddlCourse1.DataTextField = "CourseName";
        ddlCourse1.DataValueField = "CourseID";
        ddlCourse1.DataBind();
    }
   
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // SelectedIndex is -1 when the course list is empty, so the search needs at least one
        // course.
        if (ddlCourse.SelectedIndex >= 0)
        {
            CourseCoursewareList1.CourseID = Convert.ToInt32(ddlCourse.SelectedValue);
            CourseCoursewareList1.PromulgateState = Convert.ToInt32(ddlState.SelectedValue);

            hlk_Add.NavigateUrl = string.Format("{0}/Admin/CoursewareManager/Register/CoursewareRegister.aspx?courseid={1}", WebUtility.AppPath, ddlCourse.SelectedValue.ToString());
            hlk_Promulgate.NavigateUrl = string.Format("{0}/Admin/CoursewareManager/Promulgate/PromulgateForCourse.aspx?courseid={1}", WebUtility.AppPath, ddlCourse.SelectedValue.ToString());
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择课程！');</script>");
        }

    }

    protected void btnCopy_Click(object sender, EventArgs e)
    {
        CopyRelation(false);
    }
    protected void btnCopyAll_Click(object sender, EventArgs e)
    {
        CopyRelation(true);
    }

    protected void ddlUniversity_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindCourse();
    }
    protected void ddlUniversity1_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindCourse1();
    }

    private void CopyRelation(bool bCopyAll)
    {
        // An empty string means no courseware row is checked.
        string CousewareId = CourseCoursewareList1.GetCheckedCourseware();
        Rs_e_CoursewareLogic l = new Rs_e_CoursewareLogic();
        if (ddlCourse.SelectedIndex >= 0 && ddlCourse1.SelectedIndex >= 0)
        {
            // Copying is refused when source and target are the same course.
            if (ddlCourse.SelectedValue == ddlCourse1.SelectedValue)
            {
                ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('目标课程与源课程是同一课程！');</script>");
                return;
            }
            if (bCopyAll)
            {
                // "Copy all" passes an empty ID list, while a partial copy with nothing checked is
                // refused.
                CousewareId = "";
            }
            else if (CousewareId.Length == 0)
            {
                ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('没有选择可拷贝的关联！');</script>");
                return;
            }
            // The copy records the current administrator's ID and name and the current time.
            l.CopyRelation(Convert.ToInt32(ddlCourse.SelectedValue), Convert.ToInt32(ddlCourse1.SelectedValue), CousewareId, WebSession.Administrator.UserID, WebSession.Administrator.RealName, DateTime.Now);
            ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('拷贝成功！');</script>");
        }
        else
        {
            ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择课程！');</script>");
        }
    }
    protected void Save(object sender, EventArgs e)
    {
        CourseCoursewareList1.SaveOrder();
    }
}
