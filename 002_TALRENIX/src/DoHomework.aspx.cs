/*
 * Runs an online homework attempt for a logged-in student. Each request checks the query-string
 * key, loads the test paper for the exercise from the database and sets up uc_testPaper with it.
 * The save, submit and time-out handlers then judge the answers and store them through
 * Online_r_HomeworkLogic. The homework record is kept in ViewState across postbacks, and a Session
 * flag makes later loads throw once the submit button has succeeded. Every handler that stores
 * answers calls check first, so an empty answer XML never reaches Judge.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 做作业
/// </summary>
public partial class StudentCenter_OnLineJob_DoHomework : BasePage
{
    #region 初始化页面

    /// <summary>
    /// 获取页面请求参数
    /// </summary>
    protected override RequestParameter[] PageRequestArgs
    {
        // Lists the query-string parameters for BasePage: CourseExerciseID with the
        // Int32RangeVerify check, and key with the default settings.
        get
        {
            return (new RequestParameter[] { 
                RequestParameter.CreateDefaultRequestParameter("CourseExerciseID", RequestParameter.Int32RangeVerify)
                ,RequestParameter.CreateDefaultRequestParameter("key")
            });
        }
    }

    /// <summary>
    /// 课程作业id
    /// </summary>
    private int CourseExerciseID
    {
        get
        {
            // Defaults to 0 until getParams stores the parsed id, so reading it early never fails
            // on a missing entry.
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

    /// <summary>
    /// 学生做的作业
    /// </summary>
    private Online_r_Homework Homework
    {
        get
        {
            // Built on first read and then kept in ViewState, so the same record, with its
            // BeginTime and Createtime, survives postbacks. Because it lives in ViewState, the
            // type has to be serializable.
            if (ViewState["Homework"] == null)
            {
                ViewState["Homework"] = getInitHomework();
            }

            return (Online_r_Homework)ViewState["Homework"];
        }
        set
        {
            ViewState["Homework"] = value;
        }
    }

    /// <summary>
    /// 页面只能提交一次，防止学生刷新页面
    /// </summary>
    private bool IsCanSubmit
    {
        get
        {
            // Kept in Session rather than ViewState, so a repeated request in the same session
            // sees the flag after it is cleared. Page_Load sets it to true only on a first GET,
            // and btn_Submit_Click clears it after a successful submit.
            return (bool)Session["IsCanSubmit"];
        }
        set
        {
            Session["IsCanSubmit"] = value;
        }
    }

    /// <summary>
    /// 安全验证
    /// </summary>
    private void getParams()
    {
        // Runs on every request, postbacks included, so the id in ViewState is always taken again
        // from the URL.
        this.CourseExerciseID = Int32.Parse(Request.QueryString["CourseExerciseID"]);

        // The key is the MD516 hash of the exercise id followed directly by the student's UserID.
        // For example, id 12 and UserID 345 hash the string "12345", so a key made for another
        // student or exercise won't match.
        string checkKey = SecurityUtility.MD516(string.Format("{0}{1}", CourseExerciseID, WebSession.Student.UserID));
        // The comparison ignores case, so the case of the key in the link doesn't matter.
        if (!checkKey.Equals(Request.QueryString["key"], StringComparison.InvariantCultureIgnoreCase))
        {
            throw new Exception("你没有权限访问此页面！");
        }
    }

    private void setTestPaper()
    {
        Online_r_HomeworkLogic logic = new Online_r_HomeworkLogic();
        // Loads the paper for this student, exercise and recruit batch. Its HomeworkId and
        // ExerciseTestpaperID replace the values from getInitHomework, so later saves use the
        // paper's homework id rather than the new Guid.
        HomeworkTestPaper paper = logic.GetStudentTestPaperInfo(WebSession.StudentSchoolInfomation.StudentCode, CourseExerciseID, WebSession.StudentSchoolInfomation.RecruitBatchID);

        this.Homework.HomeworkId = paper.HomeworkId;
        this.Homework.ExerciseTestpaperID = paper.ExerciseTestpaperID;

        // The control's paths are set again on each load: the base path under the application
        // root, and an upload folder named after the exercise id.
        uc_testPaper.BasePath =string.Format("{0}/SOLRARIXExercise/UserControl/OpenTestPaper/",WebUtility.AppPath);
        uc_testPaper.UploadPath = this.CourseExerciseID.ToString();

        uc_testPaper.HomeworkID = paper.HomeworkId;
        uc_testPaper.DisplayMode = OpenTestPaper.DisplayMode.Test;//学生考试模式
        uc_testPaper.TimeOuts = paper.Timeouts;
        // Stored answers in ResultXML are passed to the control together with the paper content
        // before Refresh draws it with the exercise name and time limit.
        uc_testPaper.TestPaperXML = paper.TestPaperContent;
        uc_testPaper.TestAnswerXML = paper.ResultXML;
        uc_testPaper.Refresh(paper.ExerciseName, paper.PaperLimitingTime);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs before the login check and also on postbacks, so every request, not just the first,
        // must carry a valid key.
        getParams();

        if (!IsPostBack)
        {
            // Only a first GET sets the flag. A browser refresh after the submit postback repeats
            // the POST, finds the flag cleared and throws below.
            this.IsCanSubmit = true;
            SecurityUtility.RequireLoggedin(UserTypeCheckEnum.Student);

        }
        if (!this.IsCanSubmit)
        {            
            throw new Exception("你已经提交过了，请不要重复提交！");
        }
        // Runs on postbacks too, so the control is set up again from the database before the event
        // handlers call Judge and read its answers.
        setTestPaper();
    }

    /// <summary>
    /// 获取初始化homework
    /// </summary>
    /// <returns></returns>
    private Online_r_Homework getInitHomework()
    {
        // Called only from the Homework getter when ViewState holds no record. Both scores start
        // at 0, both times at now and the state at Unsubmit; HomeworkId gets a new Guid, which
        // setTestPaper then replaces.
        StudentBaseInfo student = WebSession.Student;

        //根据学生UserId获取学生对象
        return new Online_r_Homework()
        {
            StudentCode = WebSession.StudentSchoolInfomation.StudentCode,
            HomeworkId = Guid.NewGuid(),
            Createtime = DateTime.Now,
            CreatorId = student.LoginName,
            CreatorName = student.RealName,            
            CourseExerciseID = this.CourseExerciseID,

            ObjectiveScore = 0,
            SubjectiveScore = 0,
            BeginTime = DateTime.Now,
            State = HomeworkState.Unsubmit
        };
    }
    #endregion

    #region 试卷信息对外事件


    /// <summary>
    /// Only validates the answers when the paper changes section. Nothing is judged or stored, and
    /// a failed check is shown as a message box instead of an error page.
    /// </summary>
    protected void uc_testPaper_OnSectionChanged(object sender, EventArgs e)
    {
        try
        {
            check();
        }
        catch (Exception ex)
        {
            JsUtility.MessageBox(ex.Message, this.Page);
        }
    }

    /// <summary>
    /// Time-out path, which judges and submits in one step. Unlike the button handler, it neither
    /// clears IsCanSubmit nor disables the buttons.
    /// </summary>
    protected void uc_testPaper_OnOvertimed(object sender, EventArgs e)
    {
        try
        {
            check();
            submit();
            JsUtility.MessageBox("作业时间超时，试卷自动提交成功！", this.Page);
        }
        catch (Exception ex)
        {
            JsUtility.MessageBox(string.Format("试卷提交出现系统错误：{0}", ex.Message), this.Page);
        }
    }

    #endregion

    #region 提交试卷
    /// <summary>
    /// 试卷提交
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        try
        {
            // check throws before submit, so with an empty answer XML nothing is stored and the
            // flag stays set.
            check();
            submit();
            // Cleared only after submit returns, so a failed save leaves the student free to try
            // again.
            this.IsCanSubmit = false;
            JsUtility.MessageBoxAndClose(string.Format("试卷提交成功！"), this.Page);
            btn_Submit.Enabled = false;
            btn_Save.Enabled = false;
        }
        catch (Exception ex)
        {
            JsUtility.MessageBox(string.Format("试卷提交出现系统错误：{0}", ex.Message), this.Page);
        }
    }

    /// <summary>
    /// Judge runs first so that TestAnswerXML and ObjectiveScore hold the latest answers. The
    /// answers, objective score and time-outs are then copied into the homework record, which is
    /// stored along with its final state and submit time.
    /// </summary>
    private void submit()
    {
        //对试卷进行判卷
        uc_testPaper.Judge();

        //获取作业信息
        this.Homework.ResultXML = uc_testPaper.TestAnswerXML;
        this.Homework.ObjectiveScore = uc_testPaper.ObjectiveScore;
        this.Homework.Timeouts = uc_testPaper.TimeOuts;
        // A paper with subjective questions stays in Submit state with MarkTime at
        // DateTime.MinValue, waiting to be marked. A paper with only objective questions is Marked
        // at once, with MarkTime set to now.
        this.Homework.State = uc_testPaper.HasSubjectiveQuestion ? HomeworkState.Submit : HomeworkState.Marked;
        this.Homework.MarkTime = uc_testPaper.HasSubjectiveQuestion ? DateTime.MinValue : DateTime.Now;
        this.Homework.SubmitTime = DateTime.Now;

        //保存作业成绩和答卷
        Online_r_HomeworkLogic onlineHomeworkLogic = new Online_r_HomeworkLogic();
        onlineHomeworkLogic.Save(this.Homework);

    }

    #endregion

    #region 保存试卷

    protected void btn_Save_Click(object sender, EventArgs e)
    {
        try
        {
            check();
            save();
            JsUtility.MessageBox("试卷保存成功！", this.Page);
        }
        catch (Exception ex)
        {
            JsUtility.MessageBox(string.Format("试卷保存出现系统错误：{0}", ex.Message), this.Page);
        }
    }

    /// <summary>
    /// Same as submit but leaves State, MarkTime and SubmitTime alone. A new attempt therefore
    /// stays Unsubmit and can still be submitted later.
    /// </summary>
    private void save()
    {
        //对试卷进行判卷
        uc_testPaper.Judge();

        //获取作业信息
        this.Homework.ResultXML = uc_testPaper.TestAnswerXML;
        this.Homework.ObjectiveScore = uc_testPaper.ObjectiveScore;
        this.Homework.Timeouts = uc_testPaper.TimeOuts;

        //保存作业成绩和答卷
        Online_r_HomeworkLogic onlineHomeworkLogic = new Online_r_HomeworkLogic();
        onlineHomeworkLogic.Save(this.Homework);
    }

    #endregion

    #region 校验



    private void check()
    {
        // Rejects only the empty string, and every handler that stores answers calls this before
        // Judge.
        if (uc_testPaper.TestAnswerXML == "")
        {
            throw new ArgumentNullException("保存试卷错误，请确认您使用的是IE浏览器且没有屏蔽Javascript脚本运行！");
        }
    }

    #endregion
}
