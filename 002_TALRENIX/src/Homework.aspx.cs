/*
 * Student page for taking an exercise: it finds or starts a Homework attempt, shows its test paper
 * in uc_testPaper, and saves or submits the answers. The first request checks the login, stores
 * ExerciseID from the query string in ViewState, and puts the Homework and a HomeworkOperation
 * (Add or Save) in ViewState. Every request, postbacks included, then rebuilds the control from
 * those values in setTestPaper. Save, section change and submit each run check first, then have
 * the control judge the answers and copy the answer XML, objective score and timeouts onto the
 * ViewState Homework. Add inserts the record once and switches the operation to Save, so later
 * writes update the same HomeworkId.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Exceptions;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using OEMSEWebBase;

public partial class Student_Homework : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected OpenTestPaper.UserControl_TestPaper uc_testPaper;
    protected Button btn_Save;
    protected Button btn_Submit;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SecurityUtility.RequireLoggedin(UserTypeCheckEnum.StudentOnly);
            getParams();
            getHomework();
        }
        // Runs on postbacks too, before the button and control events fire, so the control is
        // rebuilt from ViewState["ExerciseID"] and ViewState["Homework"] before any handler reads
        // its answers.
        setTestPaper();
    }

    /// <summary>
    /// Saves the current answers each time the student changes section; errors are shown in a
    /// message box instead of ending the request.
    /// </summary>
    protected void uc_testPaper_OnSectionChanged(object sender, EventArgs e)
    {
        try
        {
            check();
            save();
        }
        catch (Exception ex)
        {
            JsUtility.MessageBox(ex.Message, this.Page);
        }
    }

    protected void uc_testPaper_OnOvertimed(object sender, EventArgs e)
    {
        // Runs check before the submit handler, which runs check again inside its own try block.
        check();
        btn_Submit_Click(sender, e);
    }
    
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        try
        {
            check();
            save();
            JsUtility.MessageBox("保存成功！", this.Page);
        }
        catch (Exception ex)
        {
            JsUtility.MessageBox(ex.Message, this.Page);
        }
    }

    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        try
        {
            //判断
            check();
            uc_testPaper.Judge();
            Homework homework = (Homework)ViewState["Homework"];
            homework.ResultXML = uc_testPaper.TestAnswerXML;
            // Judge, called above, fills ObjectiveScore from the objective answers before it is
            // copied here.
            homework.ObjectiveScore = uc_testPaper.ObjectiveScore; //如果有判断计算总分！！因为客观题判分
            homework.Timeouts = uc_testPaper.TimeOuts;
            // With subjective questions the attempt waits for a teacher and MarkTime stays
            // DateTime.MinValue; with only objective questions it is marked at once with the
            // current time.
            homework.State = uc_testPaper.HasSubjectiveQuestion ? HomeworkState.SubmittedAndNotReviewed : HomeworkState.Marked;
            homework.MarkTime = uc_testPaper.HasSubjectiveQuestion ? DateTime.MinValue : DateTime.Now;
            homework.SubmitTime = DateTime.Now;//作业提交时间
            float score = homework.ObjectiveScore + homework.SubjectiveScore;
            HomeworkLogic logic = new HomeworkLogic();
            // The operation from ViewState (Add or Save) goes with the homework, so an attempt
            // that was never inserted is handled differently from one already stored.
            logic.Submit((HomeworkOperationEnum)this.ViewState["HomeworkOperation"], homework);
        }
        catch (Exception ex)
        {
            JsUtility.MessageBox(ex.Message, this.Page);
            // Returns so the success page is not shown after a failed submit.
            return;
        }
        // outside the try: the transfer ends the request by a thread abort, which Mono lets the catch show as an error
        WebUtil.ShowMessagePage("提交成功！");
    }

    /// <summary>
    /// 保存试卷
    /// </summary>
    private void save()
    {
        // Judging must come before ObjectiveScore is read. The object taken from ViewState is
        // changed in place, and saveHomework reads that same object back.
        uc_testPaper.Judge();    
        Homework homework = (Homework)ViewState["Homework"];
        homework.ResultXML = uc_testPaper.TestAnswerXML;
        homework.ObjectiveScore = uc_testPaper.ObjectiveScore; //如果有判断计算总分！！因为客观题判分
        homework.Timeouts = uc_testPaper.TimeOuts;
        saveHomework();
    }
    
    /// <summary>
    /// 取得参数
    /// </summary>
    private void getParams()
    {
        if (Request.QueryString["ExerciseID"] == null || Request.QueryString["ExerciseID"] == "")
            throw new ArgumentNullException("未发现参数ExerciseID!");

        // Kept as a string; a value that is not a Guid gets past this check and fails later at new
        // Guid with a FormatException.
        ViewState["ExerciseID"] = Request.QueryString["ExerciseID"];
    }

    /// <summary>
    /// 根据学生学号、ExerciseID取得最近一次做的作业，如果没有，则初始化
    /// </summary>
    private void getHomework()
    {
        try
        {
            Guid exerciseId = new Guid(ViewState["ExerciseID"].ToString());
            ExerciseLogic exerciseLogic = new ExerciseLogic();
            Exercise exercise = exerciseLogic.GetExerciseById(exerciseId);
            //如果当前时间大于结束时间
            if (DateTime.Now.Date > new DateTime(exercise.EndDate.Year, exercise.EndDate.Month, exercise.EndDate.Day, 23, 59, 59))
            {
                WebUtility.ShowMessagePage("抱歉，此作业已经过期了，您不能再做！");
                return;
            }
            // Today's midnight is compared with the start day at 00:00, so the exercise opens on
            // its start day.
            if (DateTime.Now.Date < new DateTime(exercise.StartDate.Year, exercise.StartDate.Month, exercise.StartDate.Day, 0, 0, 0))
            {
                WebUtility.ShowMessagePage("抱歉，此作业开始时间还未到！");
                return;
            }
            HomeworkLogic homeworkLogic = new HomeworkLogic();
            string studentCode = WebSession.StudentSchoolInfomation.StudentCode;
            Homework homework=homeworkLogic.GetLastHomeworkByStudentCodeAndExerciseId(studentCode, exerciseId);
            // The fetched attempt, which may be null, is stored before the branches so that
            // getInitialHomework and getNewHomework can read its MaxScore and SubmitCount from
            // ViewState.
            ViewState["Homework"] = homework;
            //如果没做过则初始化一份Homework
            if (homework == null)
            {
                //判断是否选修此课程，如果没有则不能做此作业
                TALRENIX.LMS.BusinessLogic.StudentCourse.StudentCourseLogic logic = new TALRENIX.LMS.BusinessLogic.StudentCourse.StudentCourseLogic();
                // Only a return value of exactly 1 counts as enrolled; any other value rejects the
                // student.
                if (logic.IsValidCourse(studentCode,exercise.CourseID)!=1)
                {
                    throw new Exception("您没有选修这个课程！");
                }
                homework = getInitialHomework(exercise);
                //如果测试有设置限制时间，则立即保存，以此为依据规定学生的考试时间
                if (exercise.PaperLimitingTime>0)
                {
                    homeworkLogic.Add(homework);
                    // The record already exists, so later writes must use Save; without a time
                    // limit the insert waits for the first save under Add.
                    this.ViewState["HomeworkOperation"] = HomeworkOperationEnum.HomeworkSave;
                }
                else
                {
                    this.ViewState["HomeworkOperation"] = HomeworkOperationEnum.HomeworkAdd;
                }
                this.ViewState["Homework"] = homework;
            }
            else//已经做过了
            {
                // Submitted states show a message page. A Marked attempt starts a fresh one under
                // Add. Any other state, such as Doing, continues the stored attempt under Save.
                switch (homework.State)
                {
                    case HomeworkState.SubmittedAndNotReviewed:
                        WebUtility.ShowMessagePage("您已经提交了试卷，但教师还没有评阅！");
                        break;
                    case HomeworkState.SubmittedAndReviewing:
                        WebUtility.ShowMessagePage("你已经提交了试卷，且教师正在评阅中，请等待教师评阅！");
                        break;
                    case HomeworkState.Marked:
                        Homework resultHomework = getNewHomework(exercise); 
                        this.ViewState["Homework"] = resultHomework;
                        this.ViewState["HomeworkOperation"] = HomeworkOperationEnum.HomeworkAdd;
                        break;
                    default:
                        this.ViewState["HomeworkOperation"] = HomeworkOperationEnum.HomeworkSave;
                        break;
                }

            }
        }
        catch (RandomTestPaperNotFoundException)
        {
            throw new Exception("没有找到相应的试卷，请联系教师！");
        }
    }

    /// <summary>
    /// 返回一份新的作业
    /// </summary>
    private Homework getNewHomework(Exercise exercise)
    {
        Homework homework = (Homework)ViewState["Homework"];
        // With MaxTimesOfTrying 3 and SubmitCount 3, 3 <= 3 holds and the limit message is shown.
        if (exercise.MaxTimesOfTrying <= homework.SubmitCount)
        {
            WebUtility.ShowMessagePage(String.Format("此作业的最大提交次数为{0}次,且您已经提交了{1}次,不能继续做！", exercise.MaxTimesOfTrying, homework.SubmitCount));
        }
        if (HomeworkLogic.AllowShowAnswer(homework))
        {
            WebUtility.ShowMessagePage("对不起,对于本次作业您已经满足了查看答案的条件,所以不能继续再做了！");
        }
        // ViewState["Homework"] still holds the previous attempt here, so the new one carries over
        // its MaxScore and SubmitCount; the caller replaces it only after this returns.
        return getInitialHomework(exercise);
    }

    /// <summary>
    /// 初始化试卷
    /// </summary>
    private void setTestPaper()
    {
        Guid exerciseId = new Guid(ViewState["ExerciseID"].ToString());
        ExerciseLogic exerciseLogic = new ExerciseLogic();
        // Loaded again on every request, because only the exercise ID is kept in ViewState.
        Exercise exercise=exerciseLogic.GetById(exerciseId);
        int courseId = exercise.CourseID;
        Homework homework=(Homework)ViewState["Homework"];
        TestPaperLogic testPaperLogic=new TestPaperLogic();
        TestPaper testPaper=testPaperLogic.GetTestPaperById(homework.TestPaperId, exerciseId);
        // Joins the course number and the exercise Guid, for example course 12 gives "12_"
        // followed by the Guid in hyphenated form.
        uc_testPaper.UploadPath = courseId.ToString() + "_" + exerciseId.ToString();      
        uc_testPaper.BasePath = string.Format("{0}/SOLRARIXExercise/UserControl/OpenTestPaper/", WebUtility.AppPath);
        uc_testPaper.HomeworkID = homework.HomeworkId;
        uc_testPaper.DisplayMode = OpenTestPaper.DisplayMode.Run;
        uc_testPaper.TimeOuts = homework.Timeouts;
        uc_testPaper.TestPaperXML = testPaper.TestPaperContent;
        uc_testPaper.TestAnswerXML = homework.ResultXML;
        uc_testPaper.Refresh(exercise.ExerciseName,exercise.PaperLimitingTime);
    }

    /// <summary>
    /// 返回一份新的初始化的作业
    /// </summary>
    /// <param name="exercise"></param>
    /// <returns></returns>
    private Homework getInitialHomework(Exercise exercise)
    {
        TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo student = WebSession.Student;
        Homework homework = new Homework();
        homework.StudentCode = WebSession.StudentSchoolInfomation.StudentCode;
        homework.HomeworkId = Guid.NewGuid();
        homework.CreateTime = DateTime.Now;
        homework.CreatorId = student.LoginName;
        homework.CreatorName = student.RealName;
        homework.ExerciseId = exercise.ExerciseId;
        homework.ObjectiveScore = 0;
        homework.SubjectiveScore = 0;
        homework.BeginTime = DateTime.Now;
        homework.State = HomeworkState.Doing;
        // On a first attempt ViewState holds null and both values start at 0; on a retry they come
        // from the previous attempt.
        Homework h = (Homework)ViewState["Homework"];
        homework.MaxScore = h == null ? 0 : h.MaxScore;
        homework.SubmitCount = h == null ? 0 : h.SubmitCount;
        //通过作业单ID生成试卷（或者试卷随机取得）
        TestPaper paper= getTestpaperByExerciseId(exercise.ExerciseId);
        homework.TestPaperId = paper.TestPaperId;
        return homework;
    }

    /// <summary>
    /// 通过作业单ID生成试卷（或者试卷随机取得）
    /// </summary>
    /// <param name="exerciseId"></param>
    /// <returns></returns>
    private TestPaper getTestpaperByExerciseId(Guid exerciseId)
    {
        TestPaperLogic logic = new TestPaperLogic();
        return logic.GetRandomTestpaperByExerciseId(exerciseId,"");
    }

    /// <summary>
    /// 根据操作类型的不同，是否增加作业
    /// </summary>
    private void saveHomework()
    {
        HomeworkLogic logic = new HomeworkLogic();
        Homework homework=(Homework)ViewState["Homework"];
        HomeworkOperationEnum op = (HomeworkOperationEnum)this.ViewState["HomeworkOperation"];
        switch (op)
        {
            case HomeworkOperationEnum.HomeworkAdd:
                logic.Add(homework);
                // After the first insert the operation becomes Save, so the next save updates this
                // HomeworkId instead of inserting a second record.
                this.ViewState["HomeworkOperation"] = HomeworkOperationEnum.HomeworkSave;
                break;
            case HomeworkOperationEnum.HomeworkSave:
                logic.Save(homework);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 检查答卷内容及作业状态是否允许保存或提交
    /// </summary>
    private void check()
    {
        // An empty answer XML means the control sent no answers, so nothing is stored.
        if (uc_testPaper.TestAnswerXML == "")
        {
            throw new ArgumentNullException("保存试卷错误，请确认您使用的是IE浏览器且没有屏蔽Javascript脚本运行！");
        }
        Guid exerciseId = new Guid(ViewState["ExerciseID"].ToString());
        HomeworkLogic homeworkLogic = new HomeworkLogic();
        HomeworkOperationEnum op = (HomeworkOperationEnum)ViewState["HomeworkOperation"];
        switch (op)
        {
            case HomeworkOperationEnum.HomeworkAdd:
                // For a new attempt the latest stored attempt must be under the try limit and
                // already Marked; if there is no stored attempt, the check passes.
                Homework homeworkFromLogic = homeworkLogic.GetLastHomeworkByStudentCodeAndExerciseId(WebSession.StudentSchoolInfomation.StudentCode, exerciseId);
                if (homeworkFromLogic != null)
                {
                    //判断是否做够
                    ExerciseLogic exerciseLogic = new ExerciseLogic();
                    Exercise exercise = exerciseLogic.GetExerciseById(exerciseId);
                    if (exercise.MaxTimesOfTrying <= homeworkFromLogic.SubmitCount)
                    {
                        throw new Exception("您已经做够次数，不能继续提交！");
                    }
                    //判断上一份作业是否已经判分
                    if (homeworkFromLogic.State != HomeworkState.Marked)
                    {
                        throw new Exception("上次提交的作业教师还没有评阅，不能继续提交！");
                    }
                }
                break;
            case HomeworkOperationEnum.HomeworkSave:
                //判断此份试卷状态
                Homework homeworkFromLogic1 = homeworkLogic.GetById(((Homework)ViewState["Homework"]).HomeworkId);
                if (homeworkFromLogic1.State != HomeworkState.Doing)
                {
                    throw new Exception("本次作业您已经提交过，不能重复提交！");
                }
                break;
            default:
                break;
        }
    }
}
