/*
 * Read-only view of one homework, chosen by the HomeworkID query parameter, in the test paper
 * control. Each request, postbacks included, parses the ID and rebuilds the control. Teachers
 * always get Review mode with the correct answers. Other users must own the homework and it must
 * be Marked. Their correct answers follow the IsCanLookAnswer flag, and Review mode is set only
 * for Practise exercises or when IsShowScore allows it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using OEMSEWebBase;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
 
public partial class SOLRARIXExercise_HomeworkReview : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected HtmlForm form1;
    protected OpenTestPaper.UserControl_TestPaper uc_testPaper;
    protected Button btn_Save;

    #region 属性

    /// <summary>
    /// Stored in ViewState as a boxed Guid; reading it before it is set throws, because a null
    /// cannot be unboxed to Guid.
    /// </summary>
    private Guid HomeworkID
    {
        set
        {
            ViewState["HomeworkID"] = value;
        }
        get
        {
            return (Guid)ViewState["HomeworkID"];
        }
    }

    #endregion


    protected void Page_Load(object sender, EventArgs e)
    {
        getParams();
        setTestPaper();
    }

    /// <summary>
    /// 取得参数
    /// </summary>
    private void getParams()
    {
        if (Request.QueryString["HomeworkID"] == null || Request.QueryString["HomeworkID"] == "")
            throw new ArgumentNullException("未发现参数HomeworkID!");

        // A value that is not a Guid throws a FormatException here.
        HomeworkID = new Guid(Request.QueryString["HomeworkID"]);
    }

    /// <summary>
    /// 设置试卷并显示
    /// </summary>
    private void setTestPaper()
    {
        bool bCanLookAnswer = false;
        Online_r_HomeworkDataAccess basedal = new Online_r_HomeworkDataAccess();
        HomeworkTestPaper homework = basedal.GetHomeworkInfo(HomeworkID);
        if (homework == null)
            throw new Exception("作业没有找到！");
        // Any user type other than Teacher takes this path, which relies on the session's student
        // information.
        if (WebSession.User.UserType != UserTypeEnum.Teacher)
        {
            if (homework.StudentCode != WebSession.StudentSchoolInfomation.StudentCode)
                throw new Exception("你不能查看他人的作业！");
            if (homework.State != HomeworkState.Marked)
                throw new Exception("作业还没有判分！");
            bCanLookAnswer = homework.IsCanLookAnswer == 1 ? true : false;
            //状态必须为已评分、有成绩时才可查看正确答案
            Online_r_HomeworkLogic hwLogic = new Online_r_HomeworkLogic();
            Online_r_Homework curHw = new Online_r_Homework();
            curHw = hwLogic.GetById(HomeworkID);
            Online_r_CourseExerciseLogic exLogic = new Online_r_CourseExerciseLogic();
            Online_r_CourseExercise curEx = new Online_r_CourseExercise();
            curEx = exLogic.GetById(homework.CourseExerciseID);
            //开放式作业
            if (Enum.GetName(typeof(ExerciseType), curEx.ExerciseType) == ExerciseType.Practise.ToString())
            {
                uc_testPaper.DisplayMode = OpenTestPaper.DisplayMode.Review;
            }
            else
            {
                //标准作业且是否显示分数
                if (basedal.IsShowScore(WebSession.StudentSchoolInfomation.StudentCode, curHw.CourseExerciseID))
                {
                    uc_testPaper.DisplayMode = OpenTestPaper.DisplayMode.Review;
                }
            }
            uc_testPaper.ShowCorrectKey = bCanLookAnswer;
        }
        else//教师
        {
            uc_testPaper.DisplayMode = OpenTestPaper.DisplayMode.Review;
            uc_testPaper.ShowCorrectKey = true;
        }
        uc_testPaper.BasePath = String.Format("{0}/SOLRARIXExercise/UserControl/OpenTestPaper/", WebUtility.AppPath);
        uc_testPaper.UserTotalScore = -1;
        uc_testPaper.HomeworkID = this.HomeworkID;
        uc_testPaper.TimeOuts = homework.Timeouts;
        uc_testPaper.TestPaperXML = homework.TestPaperContent;
        uc_testPaper.TestAnswerXML = homework.ResultXML;
        uc_testPaper.Refresh(homework.ExerciseName, homework.PaperLimitingTime);
    }
}
