/*
 * Prepares the edit page for an exercise. It checks the role code and the ExerciseID parameter,
 * loads the exercise, checks course access, and then gives ExerciseInfoEdit1 the record, its
 * course and Edit mode. Each failing check throws, and all of this runs on every request.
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

public partial class TeacherCenter_OnLineJob_ExerciseInfoEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (WebSession.Teacher.RoleCode != "01" && WebSession.Teacher.RoleCode != "03")
        {
            throw new Exception("您没有权限管理在线作业！");
        }

        if (Request.QueryString["ExerciseID"] != null && Request.QueryString["ExerciseID"] != "")
        {
        }
        else
        {
            throw new Exception("作业编号参数不能为空！");
        }

        Online_e_ExerciseLogic exerciseLogic = new Online_e_ExerciseLogic();
        // A malformed GUID throws a FormatException here.
        Guid exerciseId = new Guid(Request.QueryString["ExerciseID"]);
        TALRENIX.LMS.BusinessEntities.OnlineJob.Online_e_Exercise exerciseModel = exerciseLogic.GetById(exerciseId);
        // The course comes from the stored exercise, so the access check and the control both use
        // the exercise's own course.
        int CourseID = exerciseModel.CourseID;

        TeacherCourseLogic teacherLogic = new TeacherCourseLogic();
        if (teacherLogic.IsValidCourse(WebSession.Teacher.TeacherID, CourseID) == 0)
        {
            throw new Exception("您没有权限管理这门课程的在线作业！");
        }

        // The control gets the whole loaded record as well as its CourseID, which is copied out
        // separately.
        ExerciseInfoEdit1.Exercise = exerciseModel;
        ExerciseInfoEdit1.CourseID = CourseID;
        ExerciseInfoEdit1.Operation = (int)TALRENIX.LMS.BusinessEntities.InfoWindowCommon.OperationEnum.Edit;
    }
}
