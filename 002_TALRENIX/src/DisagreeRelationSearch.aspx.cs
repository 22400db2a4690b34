/*
 * Lists courseware whose course links are in the disagree state, filtered by university and
 * course. PageSet1 pages the grid by calling QueryData with a page index and size. The first entry
 * of each dropdown is "全部", meaning all.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.Teaching;

public partial class Admin_CoursewareManager_Search_DisagreeRelationSearch : System.Web.UI.Page
{
    protected override void OnLoad(EventArgs e)
    {
        // The pager is set up on every request so that paging postbacks can call QueryData. The
        // dropdowns are filled only on the first load.
        PageSet1.pageInit(this.gw_Courseware, new DataSourceDelegate(QueryData));
        if (!IsPostBack)
        {
            base.OnLoad(e);
            InitPage();
        }
    }

    private System.Collections.IList QueryData(int pageIndex, int pageSize, out int total)
    {
        Rs_e_CoursewareLogic log = new Rs_e_CoursewareLogic();
        string university = ddlUniversity.SelectedValue;
        // Index 0 is the "全部" item, whose value is empty, so QueryData passes the university
        // parameter string from AdminContext instead.
        if (ddlUniversity.SelectedIndex == 0)
        {
            university = AdminContext.GetEnvironmentParmsByType("University");
        }
        DataTable dt = log.GetDisagreeRelationCourseware(university, ddlCourse.SelectedValue);

        // total is the full row count; PageDataSourceProvider returns just the rows of the
        // requested page.
        total = dt.Rows.Count;
        PageDataSourceProvider pdsp = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return pdsp.PageDataSource;
    }

    protected override void OnPreRender(EventArgs e)
    {
    }

    private void InitPage()
    {
        BindUniversity();
        if (ddlUniversity.Items.Count > 0)
        {
            BindCourse();
        }
    }

    private void BindUniversity()
    {
        ddlUniversity.DataSource = AdminContext.GetEnvironmentsByType("University");
        ddlUniversity.DataTextField = "Name";
        ddlUniversity.DataValueField = "Parm";
        ddlUniversity.DataBind();
        ddlUniversity.Items.Insert(0, new ListItem("全部", ""));
    }

    private void BindCourse()
    {
        UniversityLogic l = new UniversityLogic();
        // Courses are fetched only for a specific university.
        if (ddlUniversity.SelectedIndex != 0)
        {
            DataTable courseList = l.GetCoursesByUniversity(ddlUniversity.SelectedValue);

            ddlCourse.DataSource = courseList;
            ddlCourse.DataTextField = "CourseName";
            ddlCourse.DataValueField = "CourseID";
            ddlCourse.DataBind();
        }
        // "0" is the course value that stands for all courses.
        ddlCourse.Items.Insert(0, new ListItem("全部", "0"));
    }

    protected void ddlUniversity_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindCourse();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }
}
