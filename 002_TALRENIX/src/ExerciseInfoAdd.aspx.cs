/*
 * Prepares the page that adds an exercise. It requires a CourseID query value, checks that the
 * teacher may manage that course, and then puts ExerciseInfoEdit1 into Add mode for that course.
 * The checks run on every request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;

public partial class TeacherCenter_OnLineJob_ExerciseInfoAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Null and empty values both reach the else-branch and throw.
        if (Request.QueryString["CourseID"] != null && Request.QueryString["CourseID"] != "")
        {
        }
        else
        {
            throw new Exception("课程编号不能为空");
        }
        // int.Parse throws a FormatException on a non-numeric value, so no course check is
        // attempted.
        int CourseID = int.Parse(Request.QueryString["CourseID"]);

        TeacherCourseLogic teacherLogic = new TeacherCourseLogic();
        if (teacherLogic.IsValidCourse(WebSession.Teacher.TeacherID, CourseID) == 0)
        {
            throw new Exception("您没有权限管理这门课程的在线作业！");
        }

        ExerciseInfoEdit1.CourseID = CourseID;
        // Add mode gets only the course ID; no exercise record is passed.
        ExerciseInfoEdit1.Operation = (int)TALRENIX.LMS.BusinessEntities.InfoWindowCommon.OperationEnum.Add;
    }
}
