/*
 * Lets a teacher mark one student's homework, identified by the HomeworkID query value. On first
 * load the page reads that ID and stores the teacher's login name in view state. On every request
 * it reloads the paper structure and the homework record into the test-paper control, so postback
 * handlers, which run after Page_Load, work on freshly loaded data. Changing sections saves the
 * current answers. Save judges the paper and stores it as Marking. Submit judges it and only shows
 * a client-side confirmation with the total score, while btn_Sub_Hide_Click judges again and
 * stores the result as Marked, after which both buttons are disabled.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_OnLineJob_StudentHomeWork_MarkExercise : System.Web.UI.Page
{    

    #region 属性 

    /// <summary>
    /// 作业ID。
    /// </summary>
    public Guid HomeworkID
    {
        // Unboxes the view-state entry, so reading it before getParams has stored it fails.
        get
        {
            return (Guid)this.ViewState["HomeworkID"];
        }
        set
        {
            this.ViewState["HomeworkID"] = value;
        }
    }


    /// <summary>
    /// The homework entity is kept in view state, so its type must be serializable; setTestPaper
    /// replaces it on every request.
    /// </summary>
    public Online_r_Homework Homework
    {
        get
        {
            return (Online_r_Homework)this.ViewState["Homework"];
        }
        set
        {
            this.ViewState["Homework"] = value;
        }
    }

    #endregion

    #region 方法 

    /// <summary>
    /// 页面初始化。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        //初始化用户环境。
        if (!this.IsPostBack)
        {
            //如果非教师用户登录则弹出错误页面。
            if (WebSession.CurrentUserType != UserTypeEnum.Teacher)
            {
                WebUtility.ShowMessagePage("您没有权限访问该页面!");
            }
            // The marker's login name is captured once and later written to MarkerId on save and
            // submit.
            this.ViewState["MarkerLoginName"] = WebSession.User.LoginName;
            //获得参数并初始化页面。
            getParams();
        }
        //初始化试卷。
        setTestPaper();
    }

    /// <summary>
    /// 获得url参数。
    /// </summary>
    private void getParams()
    {
        if (Request.QueryString["HomeworkID"] == null || Request.QueryString["HomeworkID"] == "")
        {
            throw new ArgumentNullException("未发现参数HomeworkID!");
        }

        // new Guid throws FormatException when the value is not a valid GUID.
        HomeworkID = new Guid(Request.QueryString["HomeworkID"]);
    }

    /// <summary>
    /// 设置试卷控件数据源。
    /// </summary>
    private void setTestPaper()
    {
        Online_r_HomeworkLogic logic = new Online_r_HomeworkLogic();
        // Loads the paper content and the student's answers for this teacher to mark.
        TALRENIX.LMS.BusinessEntities.OnlineJob.HomeworkTestPaper testPaperStructure = logic.GetHomeworkForMark(HomeworkID, WebSession.Teacher.TeacherID);
        Homework = logic.GetById(HomeworkID);

        //试卷控件设置。
        this.uc_testPaper.BasePath = string.Format("{0}/SOLRARIXExercise/UserControl/OpenTestPaper/", WebUtility.AppPath);
        // The upload path is the course exercise ID, so the files for each course exercise go
        // under their own folder.
        this.uc_testPaper.UploadPath = testPaperStructure.CourseExerciseID.ToString();
        this.uc_testPaper.HomeworkID = testPaperStructure.HomeworkId;
        this.uc_testPaper.DisplayMode = OpenTestPaper.DisplayMode.Teacher;
        this.uc_testPaper.TestPaperXML = testPaperStructure.TestPaperContent;
        this.uc_testPaper.TestAnswerXML = testPaperStructure.ResultXML;
        // The control's total score is set to -1 on each load.
        this.uc_testPaper.UserTotalScore = -1;

        //如果已经提交则只能查看界面。
        if (this.Homework.State == HomeworkState.Marked)
        {
            // Once the homework is Marked, Save and Submit are disabled, so the marking can only
            // be viewed.
            this.btn_Save.Enabled = false;
            this.btn_Submit.Enabled = false;
        }
    }

    /// <summary>
    /// 章节改变事件处理。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void uc_testPaper_OnSectionChanged(object sender, EventArgs e)
    {
        // Saves only the answer XML; state and scores are left unchanged.
        Homework.ResultXML = this.uc_testPaper.TestAnswerXML;

        Online_r_HomeworkLogic logic = new Online_r_HomeworkLogic();
        logic.Save(Homework);
    }

    /// <summary>
    /// 提交事件处理。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        //判卷并给Homework赋值
        uc_testPaper.Judge();
        // These fields are set on the in-memory entity only; nothing is stored until
        // btn_Sub_Hide_Click runs on a later postback, which judges the paper again.
        Homework.ResultXML = uc_testPaper.TestAnswerXML;
        Homework.SubjectiveScore = uc_testPaper.SubjectiveScore;
        Homework.ObjectiveScore = uc_testPaper.ObjectiveScore;
        Homework.MarkerId = (string)this.ViewState["MarkerLoginName"];
        Homework.State = HomeworkState.Marked;
        Homework.MarkTime = DateTime.Now;

        // The score shown is subjective plus objective, for example 30 + 55 = 85.
        string message = string.Format("{0}学生本次在线作业的成绩为{1}分。是否确认提交?", Homework.CreatorName, Homework.SubjectiveScore + Homework.ObjectiveScore);
        // JavaScriptStringEncode escapes quotes in the student name and message, so they cannot
        // break the quoted argument to ConfirmSubmit.
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", string.Format("<script languge='javascript'>ConfirmSubmit('{0}')</script>", HttpUtility.JavaScriptStringEncode(message)));
    }

    protected void btn_Sub_Hide_Click(object sender, EventArgs e)
    {
        //判卷并给Homework赋值
        uc_testPaper.Judge();
        Homework.ResultXML = uc_testPaper.TestAnswerXML;
        Homework.SubjectiveScore = uc_testPaper.SubjectiveScore;
        Homework.ObjectiveScore = uc_testPaper.ObjectiveScore;
        Homework.MarkerId = (string)this.ViewState["MarkerLoginName"];
        Homework.State = HomeworkState.Marked;
        Homework.MarkTime = DateTime.Now;

        Online_r_HomeworkLogic logic = new Online_r_HomeworkLogic();
        // TeacherSubmitMark stores the homework with state Marked.
        logic.TeacherSubmitMark(Homework);
        TALRENIX.LMS.WebBase.BasePage.MessgeBox("评阅提交成功！", this.Page);
        // The buttons are disabled here as well, because setTestPaper ran before this handler and
        // found the homework not yet marked.
        this.btn_Submit.Enabled = false;
        this.btn_Save.Enabled = false;
    }

    /// <summary>
    /// 保存事件处理。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        //判卷并给Homework赋值
        uc_testPaper.Judge();
        Homework.ResultXML = uc_testPaper.TestAnswerXML;
        Homework.SubjectiveScore = uc_testPaper.SubjectiveScore;
        Homework.ObjectiveScore = uc_testPaper.ObjectiveScore;
        Homework.MarkerId = (string)this.ViewState["MarkerLoginName"];
        // Marking is an in-progress state, so Save leaves both buttons enabled for later changes.
        Homework.State = HomeworkState.Marking;
        Homework.MarkTime = DateTime.Now;

        Online_r_HomeworkLogic logic = new Online_r_HomeworkLogic();
        logic.TeacherSaveMark(Homework);
        TALRENIX.LMS.WebBase.BasePage.MessgeBox("评阅保存成功！", this.Page);
    }
    #endregion
}
