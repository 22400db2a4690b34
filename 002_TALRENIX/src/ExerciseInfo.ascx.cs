/*
 * Shows read-only details of the exercise named by the ExerciseID query string and lets the
 * teacher delete it when allowed. On first load it fetches the exercise into view state and fills
 * the literals. In the Delete operation it shows the delete button only when IsDeleteExercise
 * allows. Deletion is blocked when IsDeleteExercise returns false, which the message ties to
 * students having done the exercise. It is also blocked when the course-link query returns any
 * row, which the message calls published courses. The click handler repeats both checks before
 * calling Remove.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class TeacherCenter_OnLineJob_Controls_ExerciseInfo : System.Web.UI.UserControl
{

    /// <summary>
    /// A static readonly field, so one logic instance is shared by every request and every instance
    /// of this control.
    /// </summary>
    private static readonly Online_e_ExerciseLogic l_Exercise = new Online_e_ExerciseLogic();

    #region 页面上下文

    /// <summary>
    /// 页面上下文
    /// 0 - none
    /// 1 - Query
    /// 2 - Edit
    /// 3 - Delete
    /// 4 details
    /// </summary>
    public int Operation
    {
        get
        {
            if (ViewState["Operation"] == null)
            {
                // Defaults to View when the host sets nothing, which leaves the delete button
                // hidden.
                ViewState["Operation"] = (int)TALRENIX.LMS.BusinessEntities.InfoWindowCommon.OperationEnum.View;
            }
            return (int)ViewState["Operation"];
        }
        set { ViewState["Operation"] = value; }
    }
    #endregion

    #region 页面输出
    /// <summary>
    /// 页面输出
    /// </summary>
    private Online_e_Exercise Exercise
    {
        // The entity is kept in view state so the delete postback can use it without reloading. It
        // is null until the first load assigns it.
        get { return (Online_e_Exercise)ViewState["Exercise"]; }
        set { ViewState["Exercise"] = value; }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
           online_PublicLogic BasePageEnvironment = new online_PublicLogic();

            // A missing parameter throws here, and a value that is not a GUID makes the Guid
            // constructor throw.
            if (Request.QueryString["ExerciseID"] == null)
                throw new Exception("缺少作业参数。");

             Exercise = l_Exercise.GetById(new Guid(Request.QueryString["ExerciseID"]));

            ExerciseInit();
           
            // Hidden by default. It is made visible only in the Delete operation when
            // IsDeleteExercise returns true.
            btn_Delete.Visible = false;

            switch (Operation)
            {
                case (int)TALRENIX.LMS.BusinessEntities.InfoWindowCommon.OperationEnum.Delete:
                    if (l_Exercise.IsDeleteExercise(Exercise.ExerciseId))
                    {
                        btn_Delete.Visible = true;
                    }
                    else
                    {
                        LiteralIsDelete.Text = "如果有学生做了该作业，不允许删除。";
                    }
                    break;
                case (int)TALRENIX.LMS.BusinessEntities.InfoWindowCommon.OperationEnum.View:
                   
                    break;
                default:
                    break;
            }
        }
        // Added on every request so the browser always asks for confirmation before posting the
        // delete back.
        btn_Delete.Attributes.Add("onclick", "JavaScript:return confirm('确定删除？');");
    }

    /// <summary>
    /// 编辑页面
    /// 初始化
    /// </summary>
    private void ExerciseInit()
    {
        LiteralExerciseName.Text = Exercise.ExerciseName;
        LiteralExerciseDesc.Text = Exercise.ExerciseDesc;
        LiteralExerciseType.Text = Online_e_ExerciseLogic.GetExerciseTypeNameByValue(Exercise.ExerciseType);
        LiteralMaxTimesOfTrying.Text = Exercise.MaxTimesOfTrying.ToString();
        LiteralPassScore.Text = Exercise.PassScore.ToString();
        LiteralStartDate.Text = Exercise.StartDate.ToString();
        LiteralEndDate.Text = Exercise.EndDate.ToString();
        if (Exercise.IsShowAnswer == 1)
        {
            LiteralIsShowAnswer.Text = Online_e_ExerciseLogic.GetAnswerCondition(Exercise.ShowAnswerCondition);
        }
        else
        {
            LiteralIsShowAnswer.Text = "不显示答案";
        }
        Tb_e_CourseLogic bllCourse = new Tb_e_CourseLogic();
        LiteralCourseName.Text = bllCourse.GetCourseNameByCourseID(Exercise.CourseID);

        LiteralPaperBuildingMode.Text = Online_e_ExerciseLogic.GetPaperModeNameByValue(Exercise.PaperBuildingMode);
        LiteralPaperNum.Text = Exercise.PaperNum.ToString();
        LiteralCreateTime.Text = Exercise.CreateTime.ToLongDateString();
        LiteralCreateName.Text = Exercise.CreateName;

        #region 删除处理
        // The later query can overwrite this message, so the published-course message wins when
        // both conditions hold. The button is disabled in either case.
        if (l_Exercise.IsDeleteExercise(Exercise.ExerciseId))
        {
            LiteralMessage.Text = "暂时没有学生做过该作业。";
        }
        else
        {
            LiteralMessage.Text = "如果有学生做了该作业，不允许删除。";
            btn_Delete.Enabled = false;
        }
        Online_r_CourseExerciseLogic bll = new Online_r_CourseExerciseLogic();
        // Any row returned for this exercise here counts as a published course, per the message,
        // and blocks deletion.
        DataTable dt = bll.GetPagedList(0, 1, Exercise.ExerciseId, 1);
        if (dt.Rows.Count > 0)
        {
            LiteralMessage.Text = "该作业下有发布的课程，请关闭所有发布的课程状态，才能做删除处理。";
            btn_Delete.Enabled = false;
        }
        #endregion

	
    }


    #region 显示问题类型
    /// <summary>
    /// 显示问题类型
    /// </summary>
    /// <param name="QuestionType"></param>
    /// <returns></returns>
    public string GetQuestionType(string QuestionType)
    {
        string sReturn = string.Empty;
        if (!string.IsNullOrEmpty(QuestionType))
        {
            // Expects comma-separated numeric codes, and empty pieces are skipped so ",1,3,"
            // works. Names are joined with no separator, and a non-numeric piece makes int.Parse
            // throw.
            string[] sArray = QuestionType.Split(',');
            for (int i = 0; i < sArray.Length; i++)
            {
                if (!string.IsNullOrEmpty(sArray[i]))
                {
                    sReturn += Online_e_ExerciseLogic.GetQuestionTypeNameByValue(int.Parse(sArray[i]));
                }
            }
        }
        return sReturn;
    }
    #endregion

    #region 删除 作业
    /// <summary>
    /// 删除 作业
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_Delete_Click(object sender, EventArgs e)
    {
        // Both checks run again at click time, so the decision uses current data rather than what
        // held when the page was rendered.
        if (l_Exercise.IsDeleteExercise(Exercise.ExerciseId))
        {
            #region 删除处理
             
            Online_r_CourseExerciseLogic bll = new Online_r_CourseExerciseLogic();
            DataTable dt = bll.GetPagedList(0, 1, Exercise.ExerciseId, 1);
            if (dt.Rows.Count > 0)
            {
                TALRENIX.LMS.WebBase.BasePage.MessgeBox("该作业下有发布的课程，请关闭所有发布的课程状态，才能做删除处理。", this.Page);
            }
            else
            {
                l_Exercise.Remove(Exercise.ExerciseId);
                TALRENIX.LMS.WebBase.BasePage.MessgeBox("删除成功。", true, this.Page);
            }
            #endregion
        }
        else
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("如果有学生做了该作业，不允许删除。", this.Page);
        }
    }
    #endregion




}
