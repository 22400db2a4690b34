/*
 * Lets a teacher attach recruit batches to one course exercise or detach them. On first load the
 * exercise ID is read from the query string, kept in ViewState, handed to the chosen-batch control
 * and used to show the course and exercise names. The add handler takes the comma-joined batch IDs
 * ticked in the full batch list and saves them with the current teacher's ID. The remove handler
 * takes the IDs ticked in the chosen list and deletes those links. Both handlers then reload both
 * lists so each reflects the change.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class TeacherCenter_OnLineJob_BatchCourseExercise_ChooseBatch : System.Web.UI.Page
{
    #region 成员属性
    /// <summary>
    /// Kept in ViewState because the button handlers run on postbacks, where Page_Load skips the
    /// query string; it reads as 0 until the first load sets it.
    /// </summary>
    public int CourseExerciseID
    {
        get
        {
            if (ViewState["CourseExerciseID"] == null)
            {
                ViewState["CourseExerciseID"] = 0;
            }
            return (int)ViewState["CourseExerciseID"];
        }
        set
        {
            ViewState["CourseExerciseID"] = value;
        }
    }

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        
        // The exercise ID is resolved only on the first request; later postbacks rely on the
        // ViewState copy.
        if (!IsPostBack)
        {
            if (Request.QueryString["CourseExerciseID"] != null)
            {
                // int.Parse throws on a non-numeric value, so a malformed CourseExerciseID fails
                // the request.
                CourseExerciseID = int.Parse(Request.QueryString["CourseExerciseID"]);
                // The chosen-batch control is given the same exercise so its list matches this
                // page.
                BatchChoosed1.CourseExerciseID = CourseExerciseID;
                Online_r_CourseExerciseLogic Online_RCourse = new Online_r_CourseExerciseLogic();
                Online_r_CourseExercise Online_RE = new Online_r_CourseExercise();
                Online_RE = Online_RCourse.GetById(CourseExerciseID);

                Tb_e_CourseLogic Course = new Tb_e_CourseLogic();
                LiteralExerciseName.Text = string.Format(" 课程名称：{0}　　作业名称：{1}", Course.GetCourseNameByCourseID(Online_RE.CourseID), Online_RE.ExerciseName);

            }
        }
    }

    /// <summary>
    /// 批量加入作业批次
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_Add_Click(object sender, EventArgs e)
    {
        // The full list returns RecruitBatchID values with its leading comma removed, e.g. ticks
        // on batches 3 and 7 give "3,7".
        string BatchNameChooseLis = BatchListAll1.GetBatchNameChooseListString();

        if (!String.IsNullOrEmpty(BatchNameChooseLis))
        {
            //实例化逻辑层类
            Online_r_BatchCourseExerciseLogic Batch_Log = new Online_r_BatchCourseExerciseLogic();

            //设置加入人ID
            int AddPersonID = WebSession.Teacher.TeacherID;

            //调用批量加入作业批次方法
            Batch_Log.AddList(BatchNameChooseLis, CourseExerciseID, AddPersonID);
            // Both lists are rebound from the data layer so they reflect the links just saved.
            BatchListAll1.QueryData();
            BatchChoosed1.InitData();

        }
        else
        {
            // With nothing ticked, no data call is made and the teacher only gets a prompt to
            // choose a batch.
            BasePage.MessgeBox("请选择批次。", this.Page);

        }
    }

    /// <summary>
    /// 批量移出作业批次
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_Del_Click(object sender, EventArgs e)
    {


        // IDs ticked in the chosen list, joined by commas.
        string BatchNameChooseList = BatchChoosed1.GetBatchNameChooseListString();

        if ( ! String.IsNullOrEmpty(BatchNameChooseList))
        {
            //实例化逻辑层类
            Online_r_BatchCourseExerciseLogic Batch_Log = new Online_r_BatchCourseExerciseLogic();

            //调用批量移出作业批次方法
            Batch_Log.MoveList(BatchNameChooseList, CourseExerciseID);
            // Same refresh as after adding, so both grids reflect the removal.
            BatchListAll1.QueryData();
            BatchChoosed1.InitData();

        }
        else
        {
            BasePage.MessgeBox("请选择批次。", this.Page);

        }
    }
}
