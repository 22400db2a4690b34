/*
 * Lists the session student's course exam results and shows two extra columns only when the
 * student's admission batch value is at least 709. Page_Load stores the batch in ViewState before
 * binding, because the RowDataBound handler reads it for every header and data row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess.Oracle.StudentQuery;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_TeachingQuery_StudentResultInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Default that keeps the extra columns hidden when InitData finds no single matching
            // row.
            ViewState["batchcode"] = "0";

            InitData(WebSession.StudentSchoolInfomation.StudentCode);

            databind();
        }
    }

   
    protected void databind()
    {
        StudentQueryDataAccess student = new StudentQueryDataAccess();

        DataTable dt = new DataTable();
        // Without a StuCourseID query value all results are listed; with one, only the list for
        // that course.
        if (Request.QueryString["StuCourseID"]==null)
        {
            dt = student.GetCourseExamResultInfo(WebSession.StudentSchoolInfomation.StudentCode);
        }
        else
        {
            dt = student.GetCourseExamResultInfoList(WebSession.StudentSchoolInfomation.StudentCode, Request.QueryString["StuCourseID"]);
        }
        this.GridViewCourseScore.DataSource = dt;
        this.GridViewCourseScore.DataBind();
    }

    private void InitData(string studentcode)
    {
        StudentQueryDataAccess student = new StudentQueryDataAccess();

        DataTable dtbasicinfo = student.GetStudentBasicInfo(studentcode);

        if (dtbasicinfo != null && dtbasicinfo.Rows.Count == 1)
        {
            // This value must be integer text, since RowDataBound converts it with
            // Convert.ToInt32.
            ViewState["batchcode"] = dtbasicinfo.Rows[0]["入学批次"].ToString();
        }
    }

    protected void GridViewCourseScore_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and data rows are toggled alike so column titles stay aligned with their cells;
        // other row types are left unchanged.
        if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Header)
        {
            //教学计划版本大于等于709，则成绩显示比率和赋分时间

            if (Convert.ToInt32(ViewState["batchcode"]) >= 709)
            {
                e.Row.Cells[8].Visible = true;
                e.Row.Cells[10].Visible = true;
            }
            else
            {
                e.Row.Cells[8].Visible = false;
                e.Row.Cells[10].Visible = false;
            }
        }
    }
}
