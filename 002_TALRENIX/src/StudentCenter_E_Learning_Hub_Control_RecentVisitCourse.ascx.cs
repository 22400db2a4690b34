/*
 * On first load builds an HTML list of the session student's recently visited courses and puts it
 * in a literal. Each entry links into the courseware list page in the main frame.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
using System.Data;
using TALRENIX.LMS.BusinessEntities.OpenCourse;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_E_Learning_Hub_Control_RecentVisitCourse : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //加载学生最近访问时间            
            TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo studentObj = WebSession.Student;
            ShowStudentRecentCourse(studentObj.StudentID);
        }
    }

    #region 加载学生最近访问课程
    /// <summary>
    /// 加载学生最近访问课程
    /// </summary>
    private void ShowStudentRecentCourse(int studentId)
    {
        // The number of courses shown comes from the WebUtility.StudentCourseNum setting.
        int topNum = WebUtility.StudentCourseNum;
        StudentCourseClickLogic studentCourseClickObj = new StudentCourseClickLogic();
        DataTable dtCourseClick = studentCourseClickObj.GetStudentRecentCourse(studentId, topNum);
        // With no clicks the literal keeps whatever text the markup gives it.
        if (dtCourseClick.Rows.Count > 0)
        {
            System.Text.StringBuilder sbStuCourse = new System.Text.StringBuilder();
            for (int i = 0; i < dtCourseClick.Rows.Count; i++)
            {
                sbStuCourse.Append("<li><label>");
                // Only the course name is HTML-encoded; the ID and the click time are inserted as
                // they come from the table.
                sbStuCourse.Append(string.Format("<a href=\"../CourseWare/OpenCourseWareList.aspx?CourseID={0}\" target=\"mainFrame\">{1}</a></label>{2}</li>", dtCourseClick.Rows[i]["CourseID"].ToString(), HttpUtility.HtmlEncode(dtCourseClick.Rows[i]["CourseName"].ToString()), dtCourseClick.Rows[i]["CreateTime"]));


            }
            LiStudentOpenCourse.Text = sbStuCourse.ToString();
        }
    }
    #endregion
}
