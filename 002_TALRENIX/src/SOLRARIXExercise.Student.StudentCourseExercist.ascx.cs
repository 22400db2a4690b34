/*
 * Lists a student's homework for the course in the CourseID query string, and for some university
 * codes replaces the list with a link. Page_Load hides hl_RenviToWork and shows gv_StudentHomework
 * on every request. The data source's Selecting handler then passes CourseID and StudentCode to
 * the query, or cancels it, shows the link and hides the grid. Each bound row then gets its
 * history link and its do-homework link enabled or disabled.
 */
using System;
using System.Configuration;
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

/// <summary>
/// 学生端，课程作业 与 学生作业区分开。
/// 区别在于，其查询作业时，CourseID是必需的。
/// </summary>
public partial class SOLRARIXExercise_Student_StudentCourseExercist : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        hl_RenviToWork.Visible = false;
        gv_StudentHomework.Visible = true;

        if (Request.QueryString["CourseID"] == null)
        {
            throw new ArgumentException("缺少CourseID！");
        }
    }

    protected void ds_StudentHomework_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // A non-numeric CourseID makes Convert.ToInt32 throw.
        int courseId = Convert.ToInt32(Request.QueryString["CourseID"]);
        e.InputParameters["CourseID"] = courseId;
        e.InputParameters["StudentCode"] = WebSession.StudentSchoolInfomation.StudentCode;

        // For UniversityCode "10001", every course except 5329 skips the query. The link instead
        // carries the course code, the university student number and the URL-encoded real name.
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

        //指定学校的学生，快速定位到课程
        if (WebSession.StudentSchoolInfomation.UniversityCode == "10613" )
        {
            string[] arrCourseIDList = ConfigurationManager.AppSettings["RALTATRACourseList"].ToString().Split(',');

            // Splitting an empty setting yields one empty entry, so this test skips an empty list.
            // For "12,34" and courseId 34, the second entry matches. A non-numeric entry makes
            // int.Parse throw.
            if (arrCourseIDList.Length > 1 || arrCourseIDList[0] != "")
            {
                for (int i = 0; i < arrCourseIDList.Length; i++)
                {
                    if (courseId == int.Parse(arrCourseIDList[i]))
                    {
                        Tb_e_CourseLogic tl = new Tb_e_CourseLogic();
                        Tb_e_Course tc = tl.GetById(courseId);

                        string url = string.Format("../../share/GalmeRo/index.aspx?CourseCode={0}&FunctionType=2", tc.CourseCode.Trim());
                        hl_RenviToWork.NavigateUrl = url;
                        hl_RenviToWork.Visible = true;
                        e.Cancel = true;
                        gv_StudentHomework.Visible = false;
                    }
                }
            }
        }
    }

    protected void gv_StudentHomework_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            StudentHomework record = (StudentHomework)e.Row.DataItem;

            // The history link is enabled only after this student has submitted at least once.
            if (record.StudentCode != null && record.SubmitCount > 0)
            {
                HyperLink hl_ViewHomeworkHistory = (HyperLink)e.Row.FindControl("hl_ViewHomeworkHistory");
                hl_ViewHomeworkHistory.Enabled = true;
                hl_ViewHomeworkHistory.NavigateUrl = string.Format("~/Student/HomeworkHistoryList.aspx?ExerciseID={0}", record.ExerciseId.ToString());
            }

            HyperLink hl_DoHomework = (HyperLink)e.Row.FindControl("hl_DoHomework");
            // Today's date at midnight is compared with the end day at 23:59:59. So if EndDate
            // falls on day D, the link stays enabled through day D and is disabled from D+1. The
            // start-date check that follows can only turn the link off: any day before the
            // StartDate day disables it, and otherwise the earlier result is kept.
            hl_DoHomework.Enabled = (DateTime.Now.Date > new DateTime(record.EndDate.Year, record.EndDate.Month, record.EndDate.Day, 23, 59, 59)) ? false : true; //时间过，不允许再交作业。

            //发布时间之前学生也是不能作答的。
            hl_DoHomework.Enabled = (DateTime.Now.Date < new DateTime(record.StartDate.Year, record.StartDate.Month, record.StartDate.Day, 0, 0, 0)) ? false : hl_DoHomework.Enabled; 
        }
    }

    private string GetCourseNameById(int courseId)
    {
        Tb_e_CourseLogic tl = new Tb_e_CourseLogic();
        return tl.GetCourseNameByCourseID(courseId);
    }

}
