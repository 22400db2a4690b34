/*
 * Lets a teacher choose which courses an offline homework job is published to. On the first
 * request the job ID from the query string is kept in view state and given to both course-list
 * controls. The same request loads the job, shows its name, and disables the add and remove
 * buttons when the teacher's course check fails. Both click handlers repeat that check, pass the
 * selected list string to the job logic and reload the page by redirect, while the back button
 * returns to the job's course page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_OfflineJob_HwCourseChoose : System.Web.UI.Page
{
    /// <summary>
    /// Kept in view state so the ID read from the query string on the first request is still there
    /// for the click handlers on postbacks.
    /// </summary>
    private int JobID
    {
        set
        {
            this.ViewState["JobID"] = value;
        }
        get
        {
            return (int)(this.ViewState["JobID"]);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["JobID"] != null)
            {
                JobID = Convert.ToInt32(Request.QueryString["JobID"]);
            }
            CourseListAll1.JobID = JobID;
            HwCourseList1.JobID = JobID;

            Tb_e_OffLineJob offlineJob = new Tb_e_OffLineJob();
            Tb_e_OffLineJobLogic offlinehwbll = new Tb_e_OffLineJobLogic();
            offlineJob = offlinehwbll.GetById(JobID);
            LiteralOfflineJobName.Text = string.Format("作业名称：{0}", offlineJob.JobName);

            TeacherCourseLogic logic = new TeacherCourseLogic();
            // A result of 0 from IsValidCourse is treated as the teacher not holding the job's
            // course, so both buttons are disabled; any other value leaves them enabled.
            if (logic.IsValidCourse(WebSession.Teacher.TeacherID, offlineJob.CourseID) == 0)
            {
                btn_Add.Enabled = false;
                btn_Del.Enabled = false;
            }
        }
    }
    /// <summary>
    /// Reloads the job and rechecks the course on every click, so adding and removing do not depend
    /// on the buttons' enabled state alone.
    /// </summary>
    private bool IsJobCourseOfTeacher()
    {
        Tb_e_OffLineJobLogic offlinehwbll = new Tb_e_OffLineJobLogic();
        Tb_e_OffLineJob offlineJob = offlinehwbll.GetById(JobID);
        TeacherCourseLogic logic = new TeacherCourseLogic();
        return logic.IsValidCourse(WebSession.Teacher.TeacherID, offlineJob.CourseID) != 0;
    }
    protected void btn_Add_Click(object sender, EventArgs e)
    {
        if (!IsJobCourseOfTeacher())
        {
            return;
        }
        string strChoose = CourseListAll1.GetCourseChooseListString();
        if (!string.IsNullOrEmpty(strChoose))
        {
            Tb_e_OffLineJobLogic offlineJobLogic = new Tb_e_OffLineJobLogic();
            offlineJobLogic.PromulgateCourseList(strChoose, JobID);
            // Redirecting to this page with the same JobID makes the next request a first load, so
            // the name, both lists and the button states are rebuilt.
            Response.Redirect(string.Format("HwCourseChoose.aspx?JobID={0}", JobID.ToString()));
        }
        else
        {
            BasePage.MessgeBox("请选择一门课程。", this.Page);
        }
    }
    protected void btn_Del_Click(object sender, EventArgs e)
    {
        if (!IsJobCourseOfTeacher())
        {
            return;
        }
        string strChoose = HwCourseList1.GetCourseChooseListString();
        if (!string.IsNullOrEmpty(strChoose))
        {
            Tb_e_OffLineJobLogic offlineJobLogic = new Tb_e_OffLineJobLogic();
            // Unlike the add path, only the selection string is passed here, not JobID.
            offlineJobLogic.DelPromulgateCourseList(strChoose);
            Response.Redirect(string.Format("HwCourseChoose.aspx?JobID={0}", JobID.ToString()));
        }
        else
        {
            BasePage.MessgeBox("请选择一门课程。", this.Page);
        }
    }
    protected void btn_Back_Click(object sender, EventArgs e)
    {
        Tb_e_OffLineJob offlineJob = new Tb_e_OffLineJob();
        Tb_e_OffLineJobLogic offlinehwbll = new Tb_e_OffLineJobLogic();
        offlineJob = offlinehwbll.GetById(JobID);
        Response.Redirect(string.Format("Default.aspx?CourseID={0}", offlineJob.CourseID.ToString()));
    }
}
