/*
 * Lists the courses the current student visited most recently as links into the courseware page.
 * On the first request it asks StudentCourseClickLogic for the student's recent courses, passing
 * WebUtility.StudentCourseNum as the count. It writes one list item per returned row into
 * LiStudentOpenCourse.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
using System.Text;

public partial class StudentCenter_p_learning_Control_RecentVisitCourse : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            StudentBaseInfo user = WebSession.Student;
            ShowStudentRecentCourse(user.StudentID);
        }
    }



    private void ShowStudentRecentCourse(int studentId)
    {

        int num = WebUtility.StudentCourseNum;

        StudentCourseClickLogic clickLogic = new StudentCourseClickLogic();


        DataTable dt = clickLogic.GetStudentRecentCourse(studentId,num);
        // With no rows the literal keeps whatever text the markup gave it.
        if (dt.Rows.Count > 0)
        {

            StringBuilder sbOpencourse = new StringBuilder();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sbOpencourse.Append("<li><label>");
                // Each item is the course name linked by CourseID, followed by the row's
                // CreateTime value as produced by its default string conversion.
                sbOpencourse.Append(string.Format("<a href=\"OpenCourseWareListPLearning.aspx?CourseID={0}\" target=\"mainFrame\">{1}</a></label>{2}</li>",
                    dt.Rows[i]["CourseID"].ToString(),
                    dt.Rows[i]["CourseName"].ToString(),
                    dt.Rows[i]["CreateTime"]));
            }
            LiStudentOpenCourse.Text = sbOpencourse.ToString();
        }
    }
}
