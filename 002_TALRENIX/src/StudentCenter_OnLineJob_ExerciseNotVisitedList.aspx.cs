/*
 * Binds, on the first GET only, the online exercises the logged-in student has not visited, using
 * the student code and recruit batch from the session. GetCourseNameById turns a course id into
 * its name for display, creating a new Tb_e_CourseLogic on each call.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Course;

/// <summary>
/// 未交作业的学生列表
/// </summary>
public partial class StudentCenter_OnLineJob_ExerciseNotVisitedList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Online_r_HomeworkDataAccess dac = new Online_r_HomeworkDataAccess();
            StudentSchoolInfo info = WebSession.StudentSchoolInfomation;
            gv_StudentHomework.DataSource = dac.GetStudentNotVisited(info.StudentCode, info.RecruitBatchID);
            gv_StudentHomework.DataBind();
        }
    }

    protected string GetCourseNameById(int courseId)
    {
        Tb_e_CourseLogic tb_e_CourseLogic = new Tb_e_CourseLogic();
        return tb_e_CourseLogic.GetCourseNameByCourseID(courseId);
    }
    
}
