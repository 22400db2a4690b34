/*
 * On first load, lists the current student's recently visited open courses as li items in
 * LiStudentOpenCourse. Each item links to that course's course-ware list in the main frame and is
 * followed by its CreateTime.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TALRENIX.LMS.BusinessLogic.OpenCourse;
using TALRENIX.LMS.BusinessEntities.OpenCourse;
using TALRENIX.LMS.WebBase;
using System.Text;


public partial class StudentCenter_kjbCourseWare_Control_RecentVisitCourse : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack) { 
            TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo currentstudent = WebSession.Student;
            ShowStudentRecentCourse(currentstudent.StudentID); 
        }
    }

    #region 绑定开放课程列表
    /// <summary>
    /// Passes WebUtility.StudentCourseNum as the row count to the logic layer. When no rows come
    /// back, LiStudentOpenCourse is not assigned.
    /// </summary>
    private void ShowStudentRecentCourse(int studentId)
    {
        int rowsNum = WebUtility.StudentCourseNum;
        StudentCourseClickLogic logic = new StudentCourseClickLogic();
        DataTable dtRecentList = logic.GetStudentRecentCourse(studentId, rowsNum);
        if (dtRecentList.Rows.Count > 0)
        {

            StringBuilder sbStuCourse = new StringBuilder();
            for (int i = 0; i < dtRecentList.Rows.Count; i++)
            {
                sbStuCourse.Append("<li><label>");
                // Only the course name is HTML-encoded. The course id and CreateTime go through
                // default string conversion, so the time text follows the server's culture
                // settings.
                sbStuCourse.Append(string.Format("<a href=\"../CourseWare/OpenCourseWareList.aspx?CourseID={0}\" target=\"mainFrame\">{1}</a></label>{2}</li>",
                    dtRecentList.Rows[i]["CourseID"].ToString(),
                    HttpUtility.HtmlEncode(dtRecentList.Rows[i]["CourseName"].ToString()),
                    dtRecentList.Rows[i]["CreateTime"]));
            }
            LiStudentOpenCourse.Text = sbStuCourse.ToString();
        }
    }
    #endregion
}
