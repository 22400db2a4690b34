/*
 * Lets a teacher mark one student's homework in the test paper control. The first request checks
 * the user type and stores the marker's login name and the HomeworkID. It then loads the homework
 * into view state after checking that it exists for this teacher, has been submitted and is not
 * held by another marker. Every request binds the stored paper and answers to the control, and the
 * first request also claims unfinished homework with subjective questions for this marker. Save
 * and submit judge the answers, copy the scores and marker, and store the homework as in-progress
 * or finished; a section change saves only the answers.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using OEMSEWebBase;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;

public partial class Teacher_MarkExercise : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (WebSession.CurrentUserType != TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Teacher)
            {
                WebUtil.ShowMessagePage("您没有权限访问该页面!");
            }
            ViewState["MarkerLoginName"] = WebSession.User.LoginName;
            getParams();
            getHomework();
        }
        // Runs on every request before the button events, so Judge works on a control that already
        // has the paper and the student's answers.
        setTestPaper();
        //status for Mark
        setHomeworkTeacherMarkingState();
    }

    protected void uc_testPaper_OnSectionChanged(object sender, EventArgs e)
    {
        // Keeps the answers when the teacher moves between sections; only ResultXML is updated,
        // and scores and state stay as stored.
        save();
    }

    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        uc_testPaper.Judge();
        Homework hw = (Homework)ViewState["Homework"];
        hw.ResultXML = uc_testPaper.TestAnswerXML;
        hw.SubjectiveScore = uc_testPaper.SubjectiveScore;
        hw.ObjectiveScore = uc_testPaper.ObjectiveScore;
        hw.MarkerId = (string)ViewState["MarkerLoginName"];

        // In the finished state, setHomeworkTeacherMarkingState leaves the homework untouched on
        // later visits.
        hw.State = HomeworkState.MarkFinished;
        hw.MarkTime = DateTime.Now;
        HomeworkLogic logic = new HomeworkLogic();
        logic.Submit(HomeworkOperationEnum.Edit, hw);
        JsUtil.MessageBox("提交成功！", this.Page);
    }
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        uc_testPaper.Judge();

        Homework Home = (Homework)ViewState["Homework"];
        Home.ResultXML = uc_testPaper.TestAnswerXML;
        Home.SubjectiveScore = uc_testPaper.SubjectiveScore;
        Home.ObjectiveScore = uc_testPaper.ObjectiveScore;
        Home.MarkerId = (string)ViewState["MarkerLoginName"];

        // MarkThenSave keeps this marker's claim, so getHomework still turns away other teachers.
        Home.State = HomeworkState.MarkThenSave;
        Home.MarkTime = DateTime.Now;
        HomeworkLogic logic = new HomeworkLogic();
        logic.Submit(HomeworkOperationEnum.Edit, Home);
        JsUtil.MessageBox("保存成功！", this.Page);
    }
    private void save()
    {
        Homework hw = (Homework)ViewState["Homework"];
        hw.ResultXML = uc_testPaper.TestAnswerXML;

        HomeworkLogic logic = new HomeworkLogic();
        logic.Save(hw);
    }

    private void getParams()
    {
        // A missing HomeworkID and an empty one are both rejected.
        if (Request.QueryString["HomeworkID"] == null || Request.QueryString["HomeworkID"] == "")
        {
            throw new ArgumentNullException("未发现参数HomeworkID!");
        }
        ViewState["HomeworkID"] = Request.QueryString["HomeworkID"];
    }

    private void getHomework()
    {
        Guid homeworkId = new Guid(ViewState["HomeworkID"].ToString());

        HomeworkLogic hLogic = new HomeworkLogic();
        // The lookup is by homework and teacher, so a null result covers both a missing homework
        // and one not tied to this teacher.
        Homework homework = hLogic.Homework_GetByHomeworkIdAndTeacherId(homeworkId, WebSession.Teacher.TeacherID);
        if (homework == null)
        {
            throw new ArgumentNullException("您没有权限评阅这个作业或者未找到此学生的作业！");

        }
        if (homework.State == HomeworkState.NotSubmit)
        {
            throw new Exception("学生还未提交，不能判分！");
        }
        // Only the teacher who started in-progress marking can reopen it; other states pass this
        // check.
        if (homework.State == HomeworkState.MarkThenSave && homework.MarkerId != (string)ViewState["MarkerLoginName"])
        {
            throw new Exception("此学生作业由另一位教师评阅中！");
        }

        ViewState["Homework"] = homework;
        //以上判断包含权限判断
    }

    private void setTestPaper()
    {
        Homework home = (Homework)ViewState["Homework"];
        TestPaperLogic logic1 = new TestPaperLogic();
        TestPaper tp = logic1.GetTestPaperById(home.TestPaperId, home.ExerciseId);
        uc_testPaper.HomeworkID = home.HomeworkId;
        uc_testPaper.DisplayMode = OpenTestPaper.DisplayMode.Teacher;
        uc_testPaper.TestPaperXML = tp.TestPaperContent;
        uc_testPaper.TestAnswerXML = home.ResultXML;
        uc_testPaper.UserTotalScore = -1;
    }

    private void setHomeworkTeacherMarkingState()
    {
        // Uses & rather than &&, so HasSubjectiveQuestion is read on every request, but the claim
        // happens only on the first one. Homework that is already finished is left unchanged.
        if (!IsPostBack & uc_testPaper.HasSubjectiveQuestion)
        {
            Homework hw = (Homework)ViewState["Homework"];
            if (hw.State == HomeworkState.MarkFinished)
            {
                return;
            }
            // Recording the marker makes getHomework block other teachers while the state stays
            // MarkThenSave.
            hw.State = HomeworkState.MarkThenSave;
            hw.MarkerId = (string)ViewState["MarkerLoginName"];

            HomeworkLogic logic = new HomeworkLogic();
            logic.Save(hw);

            ViewState["Homework"] = hw;
        }
    }
}
