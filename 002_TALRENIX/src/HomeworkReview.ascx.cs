/*
 * Shows one stored homework paper. On every load the HomeworkID query value is parsed and the
 * homework record is fetched, then the viewer's user type decides who may see it and how the
 * embedded test-paper control displays it. A non-teacher may only open their own homework, and
 * only once it is in the Finished state. They see the correct key only when IsCanLookAnswer is 1,
 * and get answer-completion mode for Practise exercises or when IsShowScore allows it. Teachers
 * always get answer-completion mode with the key. The paper XML, answer XML and timeouts are then
 * handed over and Refresh renders the paper.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;
using TALRENIX.LMS.WebBase;

public class SOLRARIXExercise_HomeworkReview_ascx : System.Web.UI.UserControl
{
    protected OpenTestPaper.UserControl_TestPaper uc_testPaper;
    protected Button btn_Save;

    #region 属性

    /// <summary>
    /// Kept in ViewState so it survives postbacks; reading it before it is set unboxes null into a
    /// Guid and throws.
    /// </summary>
    private Guid HomeworkID
    {
        get { return (Guid) ViewState["HomeworkID"]; }
        set { ViewState["HomeworkID"] = value; }
    }

    #endregion 属性

    #region 事件

    /// <summary>
    /// Runs on every request, postbacks included; getParams must come first because setTestPaper
    /// reads HomeworkID.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
       
        getParams();
        setTestPaper();
    }

    #endregion 事件

    private void getParams()
    {
        // A missing or empty value stops the page here; any other text that is not in GUID form
        // makes the Guid constructor below throw FormatException instead.
        if (Request.QueryString["HomeworkID"] == null || Request.QueryString["HomeworkID"] == "")
        {
            throw new ArgumentNullException("未发现参数HomeworkID!");
        }
        HomeworkID = new Guid(Request.QueryString["HomeworkID"]);
    }

    private void setTestPaper()
    {
        bool ifCanViewCorrectKey = false;
        Online_r_HomeworkDataAccess homeworkDataAccess = new Online_r_HomeworkDataAccess();
        HomeworkTestPaper homeworkInfo = homeworkDataAccess.GetHomeworkInfo(HomeworkID);

        // A null record means no homework matched the id, and the page aborts before any control
        // property is set.
        if (homeworkInfo == null)
        {
            throw new Exception("作业没有找到！");
        }

        // Any user type other than Teacher goes through the ownership, state and display checks
        // below.
        if (WebSession.User.UserType != UserTypeEnum.Teacher)
        {
            // Compares the homework's student code with the session student's code, so one student
            // cannot open another's paper by editing the query string.
            if (homeworkInfo.StudentCode != WebSession.StudentSchoolInfomation.StudentCode)
            {
                throw new Exception("你不能查看他人的作业！");
            }

            if (homeworkInfo.State != HomeworkState.Finished)
            {
                throw new Exception("作业还没有判分！");
            }

            // Only the exact value 1 unlocks the correct key; 0 or any other value leaves it
            // hidden.
            ifCanViewCorrectKey = homeworkInfo.IsCanLookAnswer == 1
                                      ? true
                                      : false;

            TALRENIX.LMS.BusinessLogic.OnlineJob.Online_r_HomeworkLogic homeworklogic = new TALRENIX.LMS.BusinessLogic.OnlineJob.Online_r_HomeworkLogic();
            TALRENIX.LMS.BusinessEntities.OnlineJob.Online_r_Homework homework = new TALRENIX.LMS.BusinessEntities.OnlineJob.Online_r_Homework();
            homework = homeworklogic.GetById(HomeworkID);

            TALRENIX.LMS.BusinessLogic.OnlineJob.Online_r_CourseExerciseLogic exerciselogic = new TALRENIX.LMS.BusinessLogic.OnlineJob.Online_r_CourseExerciseLogic();
            TALRENIX.LMS.BusinessEntities.OnlineJob.Online_r_CourseExercise exercise = new TALRENIX.LMS.BusinessEntities.OnlineJob.Online_r_CourseExercise();
            exercise = exerciselogic.GetById(homeworkInfo.CourseExerciseID);

            // Compares the enum name of the stored exercise type with the name of Practise; a
            // number with no enum name yields null and never matches.
            if (Enum.GetName(typeof(TALRENIX.LMS.BusinessLogic.OnlineJob.ExerciseType), exercise.ExerciseType) == TALRENIX.LMS.BusinessLogic.OnlineJob.ExerciseType.Practise.ToString())
            { 
                uc_testPaper.DisplayMode = OpenTestPaper.DisplayMode.AnswerCompletion;
            }
            else
            {
                // For non-practice exercises answer-completion mode depends on IsShowScore for
                // this student and course exercise; otherwise DisplayMode keeps the control's own
                // value.
                if (homeworkDataAccess.IsShowScore(
                    WebSession.StudentSchoolInfomation.StudentCode, homework.CourseExerciseID))
                {
                    uc_testPaper.DisplayMode = OpenTestPaper.DisplayMode.AnswerCompletion;
                }
            }

            uc_testPaper.ShowCorrectKey = ifCanViewCorrectKey;
        }
        else
        {
            // Teachers bypass the ownership and Finished checks and always see the answers with
            // the key.
            uc_testPaper.DisplayMode = OpenTestPaper.DisplayMode.AnswerCompletion;
            uc_testPaper.ShowCorrectKey = true;
        }

        uc_testPaper.BasePath = string.Format("{0}/SOLRARIXExercise/UserControl/OpenTestPaper/", WebUtility.AppPath);
        // -1 is passed as the user total score instead of a real score.
        uc_testPaper.UserTotalScore = -1f;
        uc_testPaper.HomeworkID = HomeworkID;
        uc_testPaper.TimeOuts = homeworkInfo.Timeouts;
        uc_testPaper.TestPaperXML = homeworkInfo.TestPaperContent;
        uc_testPaper.TestAnswerXML = homeworkInfo.ResultXML;
        // Called last, after every property above is set, so the render uses the final mode, key
        // flag and XML.
        uc_testPaper.Refresh(homeworkInfo.ExerciseName, homeworkInfo.PaperLimitingTime);
    }
}
