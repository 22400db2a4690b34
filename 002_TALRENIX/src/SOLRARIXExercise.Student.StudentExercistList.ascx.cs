/*
 * Lists a student's homework for a course and fills in each row's course name. For UniversityCode
 * "10001" it replaces the list with a link, except for course 5329. The CourseID query value is
 * kept in ViewState on the first request, and the data source's Selecting handler reads it from
 * there, so postbacks use that first value. Row binding enables the history and do-homework links
 * by submission count and date range.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessEntities.Course;

public partial class SOLRARIXExercise_Student_StudentExercistList : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The visibility defaults and the CourseID check run only on the first request; later
        // requests rely on the state kept from it.
        if (!IsPostBack)
        {
            hl_RenviToWork.Visible = false;
            gv_StudentHomework.Visible = true;

            if (Request.QueryString["CourseID"] == null)
            {
                throw new ArgumentException("缺少CourseID！");
            }
            ViewState["CourseID"] = Request.QueryString["CourseID"];
        }
    }

    protected void ds_StudentHomework_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // Reads the value stored in ViewState, not the query string.
        int courseId = Convert.ToInt32(ViewState["CourseID"]);
        e.InputParameters["CourseID"] = courseId;
        e.InputParameters["StudentCode"] = WebSession.StudentSchoolInfomation.StudentCode;

        if (WebSession.StudentSchoolInfomation.UniversityCode == "10001" && courseId != 5329)
        {
            Tb_e_CourseLogic tl = new Tb_e_CourseLogic();
            Tb_e_Course tc = tl.GetById(courseId);

            string url = string.Format("http://www.fenmevio.example/06fresh/student/caltavex_jk.asp?kcbh={0}&xsid={1}&Xsname={2}", tc.CourseCode, WebSession.StudentSchoolInfomation.UniversityStuNo, Server.UrlEncode(WebSession.Student.RealName));
            hl_RenviToWork.NavigateUrl = url;
            hl_RenviToWork.Visible = true;
            e.Cancel = true;
            gv_StudentHomework.Visible = false;
        }
    }

    protected void gv_StudentHomework_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            StudentHomework record = (StudentHomework)e.Row.DataItem;


            //添加作业历史
            if (record.StudentCode != null && record.SubmitCount > 0)
            {
                HyperLink hl_ViewHomeworkHistory = (HyperLink)e.Row.FindControl("hl_ViewHomeworkHistory");
                hl_ViewHomeworkHistory.Enabled = true;
                hl_ViewHomeworkHistory.NavigateUrl = string.Format("~/Student/HomeworkHistoryList.aspx?ExerciseID={0}", record.ExerciseId.ToString());
            }

            //添加时间判定
            HyperLink hl_DoHomework = (HyperLink)e.Row.FindControl("hl_DoHomework");
            // If EndDate is day D, the link is enabled through day D and disabled from D+1. The
            // next line only disables it, for any day before the StartDate day.
            hl_DoHomework.Enabled = (DateTime.Now.Date > new DateTime(record.EndDate.Year, record.EndDate.Month, record.EndDate.Day, 23, 59, 59)) ? false : true; //时间过，不允许再交作业。

            hl_DoHomework.Enabled = (DateTime.Now.Date < new DateTime(record.StartDate.Year, record.StartDate.Month, record.StartDate.Day, 0, 0, 0)) ? false : hl_DoHomework.Enabled; //发布时间之前，不允许作答。

            Label lblCourseName = e.Row.FindControl("lblCourseName") as Label;
            // Each bound row makes its own course-name lookup through Tb_e_CourseLogic.
            lblCourseName.Text = GetCourseNameById(record.CourseID);
        }
    }

    private string GetCourseNameById(int courseId)
    {
        Tb_e_CourseLogic tl = new Tb_e_CourseLogic();
        return tl.GetCourseNameByCourseID(courseId);
    }
}
