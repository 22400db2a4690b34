/*
 * Previews one stored test paper for a teacher. Each request, first load or postback, parses the
 * TestPaperId and ExerciseId query values into fields and checks that the exercise's course is
 * among the teacher's courses. It then hands the paper's stored XML content to the test-paper user
 * control for rendering. Missing or malformed ids raise exceptions whose messages name the
 * parameter.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using Node = System.Xml.XmlNode;

using TestPaper = OpenTestPaper.TestPaper;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;
using TestPaperEntity = SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.TestPaper;
using TestPaperLogic = SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.TestPaperLogic;
using Exercise = SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.Exercise;
using ExerciseLogic = SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.ExerciseLogic;
using User = TALRENIX.LMS.BusinessEntities.User;
using WebUtil = OEMSEWebBase.WebUtil;

public partial class Teacher_HomeworkManage_TestPaperPreview : System.Web.UI.Page
{
    /// <summary>
    /// 试卷id
    /// </summary>
    private Guid _testPaperId;

    /// <summary>
    /// 作业id
    /// </summary>
    private Guid _exerciseId;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)//保护本页只允许老师以上级别访问。
        {
            if (WebSession.CurrentUserType != TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Teacher)//如果不是老师都无权限访问此页。
            {
                WebUtil.ShowMessagePage("您没有权限访问该页面!");
            }
        }
        // Runs on every request, unlike the teacher check above, so the paper is loaded into the
        // control again on postbacks.
        getParams();
        setTestPaper();
    }

    private void getParams()
    {
        if (Request.QueryString["TestPaperId"] == null || Request.QueryString["TestPaperId"] == "")
        {
            throw new ArgumentNullException("未发现参数TestPaperId！");
        }
        // Format and overflow errors from the Guid constructor are rethrown with a message naming
        // the parameter.
        try
        {
            _testPaperId = new Guid(Request.QueryString["TestPaperId"]);

        }
        catch (FormatException)
        {
            throw new FormatException("参数TestPaperId格式错误！");
        }
        catch(OverflowException)
        {
            throw new OverflowException("参数TestPaperId格式错误！");
        }
        if (Request.QueryString["ExerciseId"] == null || Request.QueryString["ExerciseId"] == "")
        {
            throw new ArgumentNullException("未发现参数TestPaperId！");
        }
        try
        {
            _exerciseId = new Guid(Request.QueryString["ExerciseId"]);
        }
        catch (FormatException)
        {
            throw new FormatException("参数ExerciseId格式错误！");
        }
        catch (OverflowException)
        {
            throw new OverflowException("参数ExerciseId格式错误！");
        }
    }

    private void setTestPaper()
    {
        ExerciseLogic exerciseLogic = new ExerciseLogic();
        Exercise exercise = exerciseLogic.GetExerciseById(_exerciseId);

        TeacherCourseLogic logic = new TeacherCourseLogic();
        // The teacher's courses are filtered by the exercise's CourseId; no match throws before
        // the paper is read.
        DataTable dTable_Course = logic.getCourseListByTeacherID(WebSession.Teacher.TeacherID);

        //如果老师没有该课程权限(用户的课程列表近不包含该课程)
        if (dTable_Course.Select("CourseId = " + exercise.CourseID).Length == 0)
        {
            throw new Exception("您没有权限浏览这个试卷，或者作业参数错误！");
        }

        TestPaperLogic testPaperLogic = new TestPaperLogic();

        // The paper is looked up by both the paper id and the exercise id from the query string.
        TestPaperEntity testPaperEntity = testPaperLogic.GetById(_testPaperId, _exerciseId);

        uc_testPaper.TestPaperXML = testPaperEntity.TestPaperContent;
    }
}
