/*
 * Lets a teacher attach batches to, or remove them from, an offline homework job named by the
 * JobID query value. JobID is kept in view state so the add and delete postbacks still have it
 * after the first request. The first load hands JobID to BatchChoosed1 and shows the course and
 * job names. Each button reads the ticked batches as one string from a list control, writes them
 * through Tb_r_JobBatchLogic, then refreshes both lists.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class TeacherCenter_OfflineJob_HwChooseBatch : System.Web.UI.Page
{
    public int JobID
    {
        get
        {
            // Defaults to 0 when unset, so reading JobID before any value is stored returns 0
            // rather than failing the unboxing cast.
            if (ViewState["JobID"] == null)
            {
                ViewState["JobID"] = 0;
            }
            return (int)ViewState["JobID"];
        }
        set
        {
            ViewState["JobID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["JobID"] != null)
            {
                // int.Parse throws on a non-numeric JobID; with no JobID in the query string
                // nothing is loaded and JobID stays 0.
                JobID = int.Parse(Request.QueryString["JobID"]);

                BatchChoosed1.JobID = JobID;

                Tb_e_OffLineJobLogic offlineHwLogic = new Tb_e_OffLineJobLogic();
                Tb_e_OffLineJob offlineHw = new Tb_e_OffLineJob();
                offlineHw = offlineHwLogic.GetById(JobID);
                Tb_e_CourseLogic tb_courseLogic = new Tb_e_CourseLogic();
                LiteralExerciseName.Text = string.Format(" 课程名称：{0}　　作业名称：{1}", tb_courseLogic.GetCourseNameByCourseID(offlineHw.CourseID), offlineHw.JobName);
            }
        }


    }

    protected void btn_Add_Click(object sender, EventArgs e)
    {
        string list = BatchListAll1.GetBatchNameChooseListString();
        // A null or empty string means no batch was ticked, so nothing is written and only a
        // prompt is shown.
        if (!string.IsNullOrEmpty(list))
        {
            Tb_r_JobBatchLogic logic = new Tb_r_JobBatchLogic();
            int teacherID = TALRENIX.LMS.WebBase.WebSession.Teacher.TeacherID;
            logic.AddList(list, JobID, teacherID);
            // Both lists are re-queried after the write so the available and chosen sides match
            // the stored links.
            BatchListAll1.QueryData();
            BatchChoosed1.InitData();
        }
        else
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("请选择批次。", this.Page);
        }
    }
    protected void btn_Del_Click(object sender, EventArgs e)
    {
        string list = BatchChoosed1.GetBatchNameChooseListString();
        if (!string.IsNullOrEmpty(list))
        {
            Tb_r_JobBatchLogic logic = new Tb_r_JobBatchLogic();
            // Removal takes only the selected list; unlike AddList, neither the job nor the
            // teacher ID is passed.
            logic.MoveList(list);
            BatchListAll1.QueryData();
            BatchChoosed1.InitData();
        }
        else
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("请选择批次。", this.Page);
        }
    }
}
