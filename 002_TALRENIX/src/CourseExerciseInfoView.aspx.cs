/*
 * Shows a course exercise read-only. On the first request it hands the CourseExerciseID query
 * value to CourseExerciseInfo1 in View mode. No role or course-access check is made here.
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

public partial class TeacherCenter_OnLineJob_CourseExercise_CourseExerciseInfoView : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["CourseExerciseID"] != null)
            {
                // int.Parse throws on an empty or non-numeric value, so only a null parameter
                // reaches the custom exception.
                CourseExerciseInfo1.CourseExerciseID = int.Parse(Request.QueryString["CourseExerciseID"]);
                CourseExerciseInfo1.Operation = (int)TALRENIX.LMS.BusinessEntities.InfoWindowCommon.OperationEnum.View;
            }
            else
            {
                throw new Exception("缺少参数。");
            }
        }
    }
}
