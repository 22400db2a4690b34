/*
 * Courseware click statistics from the request log, filtered by university, course, courseware
 * type and a list count. Paging goes through PageSet1 and QueryData; btnExport_Click runs the same
 * query into GridView1 and sends it as an Excel file. Two helpers turn course and courseware IDs
 * into names and return empty text for 0.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class Admin_CoursewareManager_Statistic_StudentClick : System.Web.UI.Page
{
    protected override void OnLoad(EventArgs e)
    {
        // The pager is bound on every request so paging postbacks reach QueryData. The dropdowns
        // are filled only on the first load.
        PageSet1.pageInit(this.gw_Courseware, new DataSourceDelegate(QueryData));
        if (!IsPostBack)
        {
            base.OnLoad(e);
            InitPage();
        }
    }

    private System.Collections.IList QueryData(int pageIndex, int pageSize, out int total)
    {
        LmsUserRequestLogLogic log = new LmsUserRequestLogLogic();
        string univeristy = ddlUniversity.SelectedValue;
        string coursewaretype = ddlHotCourse.SelectedValue;
        // Course "0" (the inserted "全部" item) means all courses. ddlListCount's value is passed as
        // an integer count.
        DataTable dt = log.GetCoursewareClickStatistic(univeristy, Convert.ToInt32(ddlCourse.SelectedValue),coursewaretype,Convert.ToInt32(ddlListCount.SelectedValue));

        total = dt.Rows.Count;
        PageDataSourceProvider pdsp = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return pdsp.PageDataSource;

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
    }

    private void BindCourse()
    {
        UniversityLogic l = new UniversityLogic();
        DataTable courseList = l.GetCoursesByUniversity(ddlUniversity.SelectedValue);

        ddlCourse.DataSource = courseList;
        ddlCourse.DataTextField = "CourseName";
        ddlCourse.DataValueField = "CourseID";
        ddlCourse.DataBind();
        // "0" is the value for all courses.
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

    protected void btnExport_Click(object sender, EventArgs e)
    {
        LmsUserRequestLogLogic l = new LmsUserRequestLogLogic();
        string university = ddlUniversity.SelectedValue;
        // Repeats the QueryData query with the same four filters, without paging, so the export
        // holds every row.
        DataTable dt = l.GetCoursewareClickStatistic(university, Convert.ToInt32(ddlCourse.SelectedValue), ddlHotCourse.SelectedValue, Convert.ToInt32(ddlListCount.SelectedValue));

        GridView1.DataSource = dt;
        GridView1.DataBind();
        // With no rows, the export is skipped and an alert is shown instead.
        if (dt.Rows.Count > 0)
        {
            WebUtility.ExportToExcel("课件点击量统计.xls", GridView1);
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('没有可以导出的数据！');</script>");
        }

    }

    public override void VerifyRenderingInServerForm(Control control)
    {
        // Skips the server form check only for controls of GridView1's type, so ExportToExcel can
        // render the grid on its own; any other control is still checked.
        if (!control.GetType().Equals(GridView1.GetType() ))
        {
            base.VerifyRenderingInServerForm(control);
        }

    }

    protected string getCourseNameByID(int CourseID)
    {
        // ID 0 returns empty text without a lookup.
        if (CourseID == 0)
        {
            return string.Empty;
        }
        Tb_e_CourseLogic log = new Tb_e_CourseLogic();

        return log.GetCourseNameByCourseID(CourseID);

    }
    protected string getCourseWareNameByID(int CourseWareID)
    {
        if (CourseWareID == 0)
        {
            return string.Empty;
        }
        Rs_e_CoursewareLogic log = new Rs_e_CoursewareLogic();

        // Returns the name of the courseware record that GetById loads.
        return log.GetById(CourseWareID).CoursewareName;

    }
}
