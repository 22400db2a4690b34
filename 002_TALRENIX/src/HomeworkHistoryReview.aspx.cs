/*
 * Shows a student one of their own judged homework submissions for review. Page_Load runs
 * getParams, which reads the homework GUID into g_homeworkId, and then setTestPaper, which uses
 * that field. setTestPaper loads the homework and stops unless it belongs to the logged-in student
 * and has been judged. It then hands the paper XML and the student's answer XML to the
 * uc_testPaper control. Both steps run on every request, postbacks included.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;


//************************************************************************************
/**
 *  功能描述：学生做过的历史作业，回顾页面
 *          显示历史作业--回顾状态页面
**/
//***********************************************************************************
public partial class Student_HomeworkHistoryReview : System.Web.UI.Page
{
    private Guid g_homeworkId;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SecurityUtility.RequireLoggedin(UserTypeCheckEnum.Student);
        }
        // getParams must run first, because setTestPaper reads the g_homeworkId that it sets.
        getParams();
        setTestPaper();
    }

    private void getParams()
    {
        if (Request.QueryString["HomeworkID"] == null || Request.QueryString["HomeworkID"] == "")
        {
            throw new ArgumentNullException("未发现参数HomeworkID!");
        }

        // A value that is not a GUID makes the Guid constructor throw a FormatException.
        g_homeworkId = new Guid(Request.QueryString["HomeworkID"]);
    }

    private void setTestPaper()
    {
        HomeworkLogic hl = new HomeworkLogic();
        Homework homework = hl.GetById(g_homeworkId);
        if (homework == null)
        {
            throw new Exception("作业没有找到！");
        }

        if (homework.StudentCode != WebSession.StudentSchoolInfomation.StudentCode)
        {
            throw new Exception("你不能查看他人的作业！");
        }

        if (homework.State != HomeworkState.Judged)
        {
            throw new Exception("作业还没有判分！");
        }
        TestPaperLogic tl = new TestPaperLogic();
        TestPaper tp = tl.GetTestPaperById(homework.TestPaperId, homework.ExerciseId);

        uc_testPaper.UserTotalScore = -1;
        uc_testPaper.HomeworkID = homework.HomeworkId;
        uc_testPaper.TimeOuts = homework.Timeouts;
        uc_testPaper.TestPaperXML = tp.TestPaperContent;
        uc_testPaper.TestAnswerXML = homework.ResultXML;
        //作答条件过滤，满足作答条件即显示正确答案
        ExerciseLogic el = new ExerciseLogic();
        Exercise exercise = el.GetExerciseById(homework.ExerciseId);
        // The exercise decides, from this homework's MaxScore and SubmitCount, whether the control
        // shows the correct answers.
        uc_testPaper.ShowCorrectKey = exercise.CouldShowAnswerNow(homework.MaxScore, homework.SubmitCount);
    }
}
