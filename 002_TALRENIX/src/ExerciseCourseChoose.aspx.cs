/*
 * Links one exercise to courses and unlinks it from them. The first request saves the ExerciseID
 * query value in ViewState, shares it with the two course-list controls and shows the exercise
 * name. If the teacher has no access to the exercise's course, the Add and Delete buttons are
 * disabled. The Add and Delete handlers check access again, pass the chosen list string to AddList
 * or DelList, and then redirect back to this page so both lists reload. The Back button returns to
 * the exercise list for the exercise's course.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_OnLineJob_Exercise_ExerciseCourseChoose : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so postback handlers still know the exercise. Reading it before it is set
    /// unboxes null and throws.
    /// </summary>
    private Guid ExerciseID
    {
        get { return (Guid)ViewState["ExerciseID"]; }
        set { ViewState["ExerciseID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // ExerciseID is required: without it nothing is stored, and the read on the next line
            // throws.
            if (Request.QueryString["ExerciseID"] != null)
            {
                ExerciseID = new Guid(Request.QueryString["ExerciseID"]);
            }
            CourseListAll1.ExerciseID = ExerciseID;
            ExerciseCourseList1.ExerciseID = ExerciseID;

            //显示作业名称
            Online_e_Exercise exercise = new Online_e_Exercise();
            Online_e_ExerciseLogic exerciseLogic = new Online_e_ExerciseLogic();
            exercise = exerciseLogic.GetById(ExerciseID);
            LiteralExerciseName.Text = string.Format("作业名称：{0}", exercise.ExerciseName);

            TeacherCourseLogic tcLogic = new TeacherCourseLogic();
            // Disabling the buttons only changes the UI; CheckCourseRight repeats the check on the
            // server when either button posts back.
            if (tcLogic.IsValidCourse(WebSession.Teacher.TeacherID, exercise.CourseID) == 0) { btn_Add.Enabled = false; btn_Del.Enabled = false; }
        }
    }

    /// <summary>
    /// Reloads the exercise from the ViewState ID and throws unless IsValidCourse returns non-zero
    /// for the current teacher and the exercise's course. Both the Add and Delete handlers call it
    /// before they change anything.
    /// </summary>
    private void CheckCourseRight()
    {
        Online_e_ExerciseLogic exerciseLogic = new Online_e_ExerciseLogic();
        Online_e_Exercise exercise = exerciseLogic.GetById(ExerciseID);
        TeacherCourseLogic tcLogic = new TeacherCourseLogic();
        if (tcLogic.IsValidCourse(WebSession.Teacher.TeacherID, exercise.CourseID) == 0)
        {
            throw new Exception("您没有权限管理这门课程的在线作业！");
        }
    }

    protected void btn_Add_Click(object sender, EventArgs e)
    {
        CheckCourseRight();
        // The chooser's string is passed to AddList unchanged; its format is decided by the
        // control and the logic class.
        string coursechoosString = CourseListAll1.GetCourseChooseListString();
        if (!string.IsNullOrEmpty(coursechoosString))
        {
            Online_r_CourseExerciseLogic ceLogic = new Online_r_CourseExerciseLogic();
            ceLogic.AddList(coursechoosString,ExerciseID);
            // Redirecting with the same ExerciseID starts a fresh first request, so both course
            // lists and the button states are rebuilt after the change.
            Response.Redirect(string.Format("ExerciseCourseChoose.aspx?ExerciseID={0}", ExerciseID.ToString()));
        }
        else
        {
            // With nothing selected, no data changes and the page stays as it is, showing a
            // message.
            BasePage.MessgeBox("请选择一门课程。", this.Page);
        }
    }
    protected void btn_Del_Click(object sender, EventArgs e)
    {
        CheckCourseRight();
        // The delete list is read from the already-linked courses control, not from the
        // all-courses control used by Add.
        string coursechoosString = ExerciseCourseList1.GetCourseChooseListString();
        if (!string.IsNullOrEmpty(coursechoosString))
        {
            Online_r_CourseExerciseLogic ceLogic = new Online_r_CourseExerciseLogic();
            ceLogic.DelList(coursechoosString, ExerciseID);
            Response.Redirect(string.Format("ExerciseCourseChoose.aspx?ExerciseID={0}", ExerciseID.ToString()));
        }
        else
        {
            BasePage.MessgeBox("请选择一门课程。", this.Page);
        }
    }
    /// <summary>
    /// No access check is made here, because this handler only reads the exercise to find its
    /// CourseID for the return URL.
    /// </summary>
    protected void btn_Back_Click(object sender, EventArgs e)
    {
        //返回课程作业列表
        Online_e_Exercise exercise = new Online_e_Exercise();
        Online_e_ExerciseLogic exerciseLogic = new Online_e_ExerciseLogic();
        exercise = exerciseLogic.GetById(ExerciseID);
        Response.Redirect(string.Format("ExerciseList.aspx?CourseID={0}", exercise.CourseID.ToString()));
    }
}
