/*
 * Shows an online exercise's settings and the logged-in student's earlier attempts at it. On the
 * first GET it checks the key in the query string against a hash of the exercise id and the
 * student's UserID. It then fills the labels from the course exercise and binds the list of
 * attempts. Postbacks skip all of this and rely on view state.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;

/// <summary>
/// 作业历史列表
/// </summary>
public partial class StudentCenter_OnLineJob_HomeworkHistoryList : BasePage
{
    #region 初始化页面

    /// <summary>
    /// 获取页面请求参数
    /// </summary>
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return (new RequestParameter[] { 
                RequestParameter.CreateDefaultRequestParameter("CourseExerciseID", RequestParameter.Int32RangeVerify)
                ,RequestParameter.CreateDefaultRequestParameter("key")
            });
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Checked only on the first GET; postbacks don't check the key again.
            int courseExerciseID = Int32.Parse(Request.QueryString["CourseExerciseID"]);

            // Same rule as the homework page: MD516 of the id followed by the UserID, compared
            // without regard to case.
            string checkKey = SecurityUtility.MD516(string.Format("{0}{1}", courseExerciseID, WebSession.Student.UserID));
            if (!checkKey.Equals(Request.QueryString["key"], StringComparison.InvariantCultureIgnoreCase))
            {
                throw new Exception("你没有权限访问此页面！");
            }
            IniExerciseInfo(courseExerciseID);
            HomeworkHistory(WebSession.StudentSchoolInfomation.StudentCode,courseExerciseID);
        }
    }
    /// <summary>
    /// 读取作业属性信息
    /// </summary>
    private void IniExerciseInfo(int courseExerciseID)
    {
        Online_r_CourseExerciseLogic logic = new Online_r_CourseExerciseLogic();
        Online_r_CourseExercise ce = logic.GetById(courseExerciseID);

        this.ExerciseName.Text = ce.ExerciseName;
        this.ExerciseDesc.Text = ce.ExerciseDesc;

        this.ExerciseDate.Text = string.Format("开始时间:{0}，结束时间:{1}", ce.StartDate, ce.EndDate);

        // 0 means no time limit and is shown as 不限时; any other value is minutes, so 45 gives
        // "45分钟".
        this.PaperLimitingTime.Text = (ce.PaperLimitingTime == 0 ? "不限时" : string.Format("{0}分钟", ce.PaperLimitingTime));
        this.MaxTimesOfTrying.Text = string.Format("{0}次", ce.MaxTimesOfTrying);

        this.PassScore.Text = string.Format("{0}分", ce.PassScore);

        // When IsShowAnswer is 0, the condition is ignored and 不显示 is shown.
        this.lblShowAnswerCondition.Text = ce.IsShowAnswer == 0 ? "不显示" : Online_e_ExerciseLogic.GetAnswerCondition(ce.ShowAnswerCondition);

        this.ExerciseType.Text = Online_e_ExerciseLogic.GetExerciseTypeNameByValue(ce.ExerciseType);
    }


    /// <summary>
    /// 获取学生历史作业列表
    /// </summary>
    private void HomeworkHistory(string studentCode, int courseExerciseID)
    {
        Online_r_HomeworkDataAccess dac = new Online_r_HomeworkDataAccess();
        GridView1.DataSource = dac.StudentGetList(studentCode, courseExerciseID);
        GridView1.DataBind();

    }

    #endregion
}
