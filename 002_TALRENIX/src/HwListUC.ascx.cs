/*
 * A user control that lists a student's offline homework for one course. Each load requires a
 * CourseId query value, parses it, and throws unless the session student passes the course check.
 * The data source's StudentCode parameter is always overwritten with the session student's code.
 * The remaining methods take a student homework record and its job, and return the answer-file
 * link, whether submitting is allowed, and the submit button's label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.BusinessLogic.StudentCourse;

public partial class StudentCenter_OfflineHw_HwListUC : System.Web.UI.UserControl
{

    /// <summary>
    /// On first read this falls back to the session student's code and caches it in ViewState. A
    /// value set explicitly takes precedence.
    /// </summary>
    public string StudentCode
    {
        get
        {
            if (ViewState["StudentCode"] == null)
            {
                ViewState["StudentCode"] = WebSession.StudentSchoolInfomation.StudentCode;
            }
            return ViewState["StudentCode"].ToString();
        }
        set
        {
            ViewState["StudentCode"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // This check runs before parsing, so a missing or empty CourseId gives its own exception.
        // A non-numeric value still fails in int.Parse.
        if (string.IsNullOrEmpty(Request.QueryString["CourseId"]))
        {
            throw new Exception("缺少课程编号参数!");
        }

        int courseId = int.Parse(Request.QueryString["CourseId"]);

        // Runs on every load, postbacks included, so each request re-checks course access.
        StudentCourseAuth(courseId); //课程权限检查



    }



    protected void ObjectDataSourceHomeworkForStudent_Selecting(object sender, ObjectDataSourceMethodEventArgs e)
    {

        // Replaces whatever StudentCode the data source would pass. The query therefore uses the
        // session student's code, not the StudentCode property.
        e.InputParameters["StudentCode"] = WebSession.StudentSchoolInfomation.StudentCode;  //数据权限检查

    }



    private void StudentCourseAuth(int courseId)
    {
        StudentCourseLogic studentCourseLogic = new StudentCourseLogic();

        if (studentCourseLogic.IsValidCourse(WebSession.StudentSchoolInfomation.StudentCode, courseId, 1) == 0)
        {
            throw new TALRENIX.LMS.BusinessLogic.StudentCourse.Exceptions.StudentCourseNotAuthorizedException(courseId);
        }
    }


    /// <summary>
    /// Returns "" when there is no record or no uploaded file name. Otherwise it returns the answer
    /// base path, then homeworkId, "/" and the file name. For example, job 5 with a.zip gives base
    /// + "5/a.zip".
    /// </summary>
    protected string GetStudentFile(int homeworkId, Tb_r_StudentJobRecord StudentHomework)
    {

        if ((StudentHomework == null) || string.IsNullOrEmpty(StudentHomework.UploadFileName))
        {
            return "";
        }
        else
        {
            return WebUtility.OfflineHwStudentAnswerVisitPath + homeworkId.ToString() + "/" + StudentHomework.UploadFileName;
        }
    }

    /// <summary>
    /// Submitting needs an EndDate later than now and PlatformSubmit equal to 1. Within that window
    /// it is allowed when there is no record yet, or the status is "01" or "02". Status "03" is
    /// allowed only when EvaluatedSubmit is 1, and any other status returns false.
    /// </summary>
    protected bool GetEnableSubmit(Tb_r_StudentJobRecord StudentHomework, Tb_e_OffLineJob HomeworkInfo)
    {

        if ((HomeworkInfo.EndDate > DateTime.Now) && (HomeworkInfo.PlatformSubmit == 1))
        {
            if ((StudentHomework != null && (StudentHomework.Status == "01" ||
                (StudentHomework.Status == "03" && HomeworkInfo.EvaluatedSubmit == 1)
                || StudentHomework.Status == "02")) ||
                StudentHomework == null)
            {
                return true;
            }
            return false;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// The label is 上交 (submit) when there is no record or the status is "01". Every other status
    /// gets 重新上交 (resubmit). HomeworkInfo is not consulted.
    /// </summary>
    protected string GetSubmitText(Tb_r_StudentJobRecord StudentHomework, Tb_e_OffLineJob HomeworkInfo)
    {

        if ((StudentHomework != null && StudentHomework.Status == "01") ||
                StudentHomework == null)
        {
            return "上交";
        }
        else
        {
            return "重新上交";
        }

    }

}
