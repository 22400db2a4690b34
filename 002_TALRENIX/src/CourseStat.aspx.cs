/*
 * Lists exercise statistics for the signed-in teacher's courses, filtered by university, course,
 * status, date range and paper build mode, and can export the same rows to an Excel file.
 * Page_Load wires the pager to QueryData. On the first request it fills the university list and
 * then the course list, which depends on the selected university. The query button and the export
 * button run the same GetCourseStat call with the current filter values. The query result is paged
 * in memory, while the export binds every row to a separate grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.Exercise;
using TALRENIX.LMS.BusinessLogic.Course;


public partial class TeacherCenter_Exercise_CourseStat : System.Web.UI.Page
{
    #region ViewState
    /// <summary>
    /// Reads the teacher from the session on first access and stores it in ViewState. Later
    /// requests, including postbacks, reuse that stored copy and do not read the session again.
    /// </summary>
    private TeacherBaseInfo Teacher
    {
        get
        {
            object obj = ViewState["Teacher"];
            if (obj == null)
            {
                obj = WebSession.Teacher;
                ViewState["Teacher"] = obj;
            }
            return (TeacherBaseInfo)obj;
        }
    }
    #endregion

    #region Event

    /// <summary>
    /// 页面加载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, before the IsPostBack check, so the pager stays bound to
        // GridViewExercise and QueryData on postbacks.
        PageSet1.pageInit(GridViewExercise, QueryData);

        if (!IsPostBack)
        {
            InitUniversity();
            // The course list can only be filled once a university is selected. Without any
            // university, only the "全部" entry with value 0 is added, so int.Parse on the course
            // value still succeeds.
            if (ddlUniversity.Items.Count > 0)
            {
                InitCourse();
            }
            else
            {
                ddlCourse.Items.Insert(0, new ListItem("全部", "0"));
            }

        }

        // Adding the readonly attribute on every request keeps users from typing into the date
        // boxes in the browser. The dates must therefore come from whatever else sets these
        // fields.
        txtBeginDate.Attributes.Add("readonly", "");
        txtEndDate.Attributes.Add("readonly", "");
    }

    /// <summary>
    /// 初始化站点
    /// </summary>
    private void InitUniversity()
    {
        UniversityLogic universityLogic = new UniversityLogic();
        DataTable dt = universityLogic.getUniversitysByTeacherID(Teacher.TeacherID);
        ddlUniversity.DataSource = dt;
        ddlUniversity.DataValueField = "UniversityCode";
        ddlUniversity.DataTextField = "UniversityName";
        ddlUniversity.DataBind();
    }

    /// <summary>
    /// 初始化课程
    /// </summary>
    private void InitCourse()
    {
        TeacherCourseLogic teacherCourseLogic = new TeacherCourseLogic();
        // Courses are filtered by the teacher and by the currently selected university, so the
        // list has to be rebuilt each time the university changes.
        DataTable dt = teacherCourseLogic.GetCourseListByUniversityAndTeacherID(Teacher.TeacherID, ddlUniversity.SelectedValue); ;
        ddlCourse.DataSource = dt;
        ddlCourse.DataValueField = "CourseID";
        ddlCourse.DataTextField = "CourseName";
        ddlCourse.DataBind();
        // DataBind replaces the list items. For that reason the "全部" entry with value 0 is
        // inserted after binding, as the first choice.
        ddlCourse.Items.Insert(0, new ListItem("全部", "0"));
    }

    protected void ddlUniversity_SelectedIndexChanged(object sender, EventArgs e)
    {
        InitCourse();
    }

    protected void btnQuery_Click(object sender, EventArgs e)
    {
        // Rebinding through the pager makes it call QueryData again with the current filter
        // values.
        PageSet1.dataBind();
    }

    /// <summary>
    /// 查询数据
    /// </summary>
    /// <param name="pageIndex"></param>
    /// <param name="pageSize"></param>
    /// <param name="totalRecords"></param>
    /// <returns></returns>
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        DataTable dt = null;
        ExerciseLogic exerciseLogic = new ExerciseLogic();
        // Each drop-down value is parsed as an int and each date box as a DateTime. An empty or
        // unparseable value throws before the query runs.
        DataSet ds = exerciseLogic.GetCourseStat(ddlUniversity.SelectedValue,
                                        Teacher.TeacherID,
                                        int.Parse(ddlCourse.SelectedValue),
                                        int.Parse(ddlStatus.SelectedValue),
                                        DateTime.Parse(txtBeginDate.Text),
                                        DateTime.Parse(txtEndDate.Text),
                                        int.Parse(ddlPaperBuildMode.SelectedValue)
                                  );
        if (ds.Tables.Count > 0)
        {
            dt = ds.Tables[0];
        }
        // totalRecords is the row count of the full result. PageDataSourceProvider then cuts out
        // only the rows for the requested page index and size, so the full result is loaded for
        // every page.
        totalRecords = dt.Rows.Count;
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider pds = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dt, pageIndex, pageSize);
        return pds.PageDataSource;
    }

    /// <summary>
    /// 取课程名称
    /// </summary>
    /// <param name="courseId"></param>
    /// <returns></returns>
    protected string GetCourseName(int courseId)
    {
        Tb_e_CourseLogic courseLogic = new Tb_e_CourseLogic();
        return courseLogic.GetCourseNameByCourseID(courseId);
    }

    protected string GetExerciseTypeName(int typeId)
    {
        return ExerciseLogic.GetExerciseTypeName(typeId);
    }

    protected string GetSubmittedStudentUrl(int CourseExerciseId, string exerciseName)
    {
        // Only the exercise name is URL-encoded. The numeric id is inserted as-is.
        return string.Format("~/TeacherCenter/Exercise/CourseExerciseSubmittedStudent.aspx?CourseExerciseId={0}&ExerciseName={1}", CourseExerciseId.ToString(), Server.UrlEncode(exerciseName));
    }

    protected string GetUnsubmitStudentUrl(int courseId, Guid exerciseId, string exerciseName)
    {
        // Links by course id and exercise Guid rather than by course exercise id. The exercise
        // name is URL-encoded so that spaces and ampersands survive in the query string.
        return string.Format("~/TeacherCenter/Exercise/CourseExerciseUnsubmitStudent.aspx?CourseId={0}&ExerciseId={1}&ExerciseName={2}", courseId, exerciseId, Server.UrlEncode(exerciseName));
    }

    protected string ShowAnswerCondition(string IsShowAnswer, string conditionCode)
    {

        return ExerciseLogic.IsShowAnswerCondition(IsShowAnswer, conditionCode);
    }
    public override void VerifyRenderingInServerForm(Control control)
    {
        // ASP.NET normally throws when a server control is rendered outside a server form. The
        // check is skipped for any control of the same type as gw_Export, so the export grid can
        // be rendered into the Excel output.
        if (!control.GetType().Equals(gw_Export.GetType()))
        {
            base.VerifyRenderingInServerForm(control);
        }
    }
    protected void btnOutput_Click(object sender, EventArgs e)
    {
        DataTable dt = null;
        ExerciseLogic exerciseLogic = new ExerciseLogic();
        // Runs the same query with the same parsing rules as QueryData, so both buttons need the
        // same valid filter values.
        DataSet ds = exerciseLogic.GetCourseStat(ddlUniversity.SelectedValue,
                                        Teacher.TeacherID,
                                        int.Parse(ddlCourse.SelectedValue),
                                        int.Parse(ddlStatus.SelectedValue),
                                        DateTime.Parse(txtBeginDate.Text),
                                        DateTime.Parse(txtEndDate.Text),
                                        int.Parse(ddlPaperBuildMode.SelectedValue)
                                  );
        if (ds.Tables.Count > 0)
        {
            dt = ds.Tables[0];
        }
        // The whole result is bound without paging, so the export contains every row, not just the
        // page on screen.
        gw_Export.DataSource = dt;
        gw_Export.DataBind();
        WebUtility.ExportToExcel("StudentExercise.xls", gw_Export);
    }
    #endregion
}
