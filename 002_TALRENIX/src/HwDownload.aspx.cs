/*
* 作业下载收取
*/


using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.StudentCourse;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.BusinessEntities.OfflineHw;

public partial class StudentCenter_OfflineHw_HwDownload : BasePage
{

    /// <summary>
    /// Holds the homework id in ViewState so it survives postbacks. Page_Load sets it on the first
    /// request, and lbJobFileName_Click reads it on a later postback. Reading it before any
    /// assignment stores 0 and returns 0.
    /// </summary>
    public int JobID
    {
        get
        {
            if (ViewState["JobID"] == null)
            {
                ViewState["JobID"] = 0;

            }
            return (int)ViewState["JobID"];
        }
        set { ViewState["JobID"] = value; }

    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // int.Parse throws when JobID is missing or not an integer. The request then fails
            // before the batch check runs or any record is written.
            JobID = int.Parse(Request.QueryString["JobID"]);

            Tb_r_JobExamBatchLogic jobExamBatchLogic = new Tb_r_JobExamBatchLogic();
            // The current student must be in an exam batch that this job was published to.
            // Otherwise the exception stops the request before the download record below is built.
            if (!jobExamBatchLogic.ValidateStudentExamBatch(WebSession.StudentSchoolInfomation.StudentCode,JobID))
            {
                throw new Exception("该作业未发布到你所学课程的考试预约批次上。");
            }

            Tb_r_StudentJobRecordLogic studentJobRecordLogic = new Tb_r_StudentJobRecordLogic();
            // Builds a record for the current student and job with status "01". CreateTime is
            // copied into StudentDownloadTime, so the two timestamps are identical.
            Tb_r_StudentJobRecord studentHomework = new Tb_r_StudentJobRecord();
            studentHomework.StudentCode = WebSession.StudentSchoolInfomation.StudentCode;
            studentHomework.JobID = JobID;
            studentHomework.Status = "01";
            studentHomework.CreateTime = DateTime.Now;
            studentHomework.StudentDownloadTime = studentHomework.CreateTime;


            // The first request passes true here, while the link click below passes false for an
            // otherwise identical record.
            studentJobRecordLogic.Download(studentHomework, true);

            
            
        }



    }

    protected string GetCourseName(int courseId)
    {

        Tb_e_CourseLogic tb_e_CourseLogic = new Tb_e_CourseLogic();
        return tb_e_CourseLogic.GetCourseNameByCourseID(courseId);

    }

    /// <summary>
    /// Records another download with the flag set to false. It then takes the first comma-separated
    /// part of the clicked LinkButton's CommandArgument as a job id and redirects to that job's
    /// file. For example, an argument "12,x" resolves and opens the file of job 12.
    /// </summary>
    protected void lbJobFileName_Click(object sender, EventArgs e)
    {

        Tb_r_StudentJobRecordLogic studentJobRecordLogic = new Tb_r_StudentJobRecordLogic();
        Tb_r_StudentJobRecord studentHomework = new Tb_r_StudentJobRecord();
        studentHomework.StudentCode = WebSession.StudentSchoolInfomation.StudentCode;
        studentHomework.JobID = JobID;
        studentHomework.Status = "01";
        studentHomework.CreateTime = DateTime.Now;
        studentHomework.StudentDownloadTime = studentHomework.CreateTime;

        studentJobRecordLogic.Download(studentHomework, false);
        string commandParam = ((LinkButton)sender).CommandArgument;

        string[] arrayParams = commandParam.Split(new char[] { ',' });
        string homeworkUrl = GetHomeworkFile(Convert.ToInt32(arrayParams[0]));
        // Response.Redirect with only a URL ends the response, so nothing after this line runs.
        Response.Redirect(homeworkUrl);

    }

    /// <summary>
    /// Builds the file URL from the attachment base path, the job's course id, its creation date as
    /// yyyyMMdd, and its stored file name. For example, course 7 and file a.doc give base + "7/" +
    /// the yyyyMMdd date + "/a.doc".
    /// </summary>
    protected string GetHomeworkFile(int templateJobID)
    {

        int courseId;
        DateTime dtCreateTime;
        string homeworkFile;

        Tb_e_OffLineJobLogic tb_e_OffLineJobLogic = new Tb_e_OffLineJobLogic();
        Tb_e_OffLineJob homeworkInfo = tb_e_OffLineJobLogic.GetById(templateJobID);
        courseId = homeworkInfo.CourseID;
        dtCreateTime = homeworkInfo.CreateTime;
        homeworkFile = homeworkInfo.JobFileName;

        return WebUtility.OfflineHwAttachementVisitPath + courseId.ToString() + "/" +
        dtCreateTime.ToString("yyyyMMdd") + "/" + homeworkFile;

    }



    protected void ObjectDataSourceTb_e_OffLineJob_Selected(object sender, ObjectDataSourceStatusEventArgs e)
    {

    }


    /// <summary>
    /// 课程权限检查
    /// </summary>
    /// <param name="courseId">课程编号</param>
    private void StudentCourseAuth(int courseId)
    {
        // Throws StudentCourseNotAuthorizedException when IsValidCourse returns 0 for the session
        // student and this course. Any other return value lets the caller continue.
        StudentCourseLogic studentCourseLogic = new StudentCourseLogic();
        if (studentCourseLogic.IsValidCourse(WebSession.StudentSchoolInfomation.StudentCode, courseId, 1) == 0)
        {
            throw new TALRENIX.LMS.BusinessLogic.StudentCourse.Exceptions.StudentCourseNotAuthorizedException(courseId);
        }
    }


}
