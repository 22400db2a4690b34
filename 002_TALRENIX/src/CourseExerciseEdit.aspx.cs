/*
 * Opens a course exercise for editing. The page first checks the teacher's role code, then that
 * the CourseExerciseID parameter is present and the teacher may manage its course. It then either
 * sends the teacher to the exercise's own edit page or hands the record to the CourseExerciseEdit1
 * control. Each check throws, so the page stops at the first failure.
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
using TALRENIX.LMS.BusinessEntities.OnlineJob;

public partial class TeacherCenter_OnLineJob_CourseExercise_CourseExerciseEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only role codes "01" and "03" pass; any other role code, including null, throws.
        if (WebSession.Teacher.RoleCode != "01" && WebSession.Teacher.RoleCode != "03")
        {
            throw new Exception("您没有权限管理在线作业！");
        }

        Online_r_CourseExerciseLogic CourseExerciseLogic = new Online_r_CourseExerciseLogic();

        // The empty if-branch means null and "" both fall through to the throw in the else-branch.
        if (Request.QueryString["CourseExerciseID"] != null && Request.QueryString["CourseExerciseID"] != "")
        {

        }
        else
        {
            throw new Exception("课程作业编号参数不能为空！");
        }
        // int.Parse throws a FormatException on a non-numeric ID, before any course check runs.
        Online_r_CourseExercise ccModel = CourseExerciseLogic.GetById(int.Parse(Request.QueryString["CourseExerciseID"]));

        //判断教师是否有权限管理该门课程
        TeacherCourseLogic teacherCourseLogic = new TeacherCourseLogic();
        // IsValidCourse returning 0 is treated as "no access"; any other value lets the page
        // continue.
        if (teacherCourseLogic.IsValidCourse(WebSession.Teacher.TeacherID, ccModel.CourseID) == 0)
        {
            throw new Exception("您没有权限管理这门课程的在线作业！");
        }

        Online_e_ExerciseLogic ExerciseLogic = new Online_e_ExerciseLogic();
        Online_e_Exercise exercise = ExerciseLogic.GetById(ccModel.ExerciseID);
        // When the linked exercise belongs to the same course, it is edited on its own page
        // instead. Response.Redirect ends the request, so the control below is not filled.
        if (exercise.CourseID == ccModel.CourseID)
        {
            Response.Redirect(string.Format("~/TeacherCenter/OnLineJob/Exercise/ExerciseInfoEdit.aspx?ExerciseID={0}", ccModel.ExerciseID));
        }

        CourseExerciseEdit1.CourseExercise = ccModel;
    }
}
