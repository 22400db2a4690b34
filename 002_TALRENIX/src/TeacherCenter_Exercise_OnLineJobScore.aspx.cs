/*
 * Lists exercises for the signed-in teacher, filtered by university, course, type, status, date
 * range, paper build mode, name and creator, in a paged grid, and exports the same list to an
 * Excel file. On first load initPage stores the teacher in ViewState, binds the universities, then
 * binds the courses of the selected university. Changing the university rebinds the courses. The
 * grid and the export both build their filters through initParm, which reads the teacher ID saved
 * by initPage, so the first request must have gone through initPage.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.Controls;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Exercise;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using System.Data;
using TALRENIX.LMS.BusinessLogic.Course;

public class TeacherCenter_Exercise_OnLineJobScore : System.Web.UI.Page
{
    protected DropDownList ddlUniversityCode;
    protected DropDownList ddlCourseID;
    protected DropDownList ddlType;
    protected DropDownList ddlStatus;
    protected TextBox BeginDate;
    protected TextBox EndDate;
    protected DropDownList ddlPaperBuildMode;
    protected TextBox CreateMan;
    protected TextBox JobName;
    protected Button btnQuery;
    protected Button btnOutput;
    protected GridView gw_Studenthomework;
    protected Ascx_PageSet PageSet1;
    protected GridView gw_Export;

    /// <summary>
    /// Kept in ViewState so it survives postbacks, which requires TeacherBaseInfo to be
    /// serializable.
    /// </summary>
    private TeacherBaseInfo Teacher
    {
        get { return (TeacherBaseInfo)ViewState["Teacher"]; }
        set { ViewState["Teacher"] = value; }
    }

    protected string getCourseNameByID(int CourseID)
    {
        return new Tb_e_CourseLogic().GetCourseNameByCourseID(CourseID);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, so PageSet1 has the grid and the QueryData
        // callback before any button handler runs.
        PageSet1.pageInit(gw_Studenthomework, QueryData);
        if (!IsPostBack)
        {
            initPage();
        }
    }

    private void initPage()
    {
        Teacher = WebSession.Teacher;
        int teacherID = Teacher.TeacherID;
        ViewState["TeacherID"] = teacherID;

        UniversityLogic ul = new UniversityLogic();
        DataTable dt_university = ul.getUniversitysByTeacherID(teacherID);
        ddlUniversityCode.DataSource = dt_university;
        ddlUniversityCode.DataValueField = "UniversityCode";
        ddlUniversityCode.DataTextField = "UniversityName";
        ddlUniversityCode.DataBind();

        string universityCode = ddlUniversityCode.SelectedValue;
        initCourseInfo(teacherID, universityCode);

        // Set as an HTML attribute rather than through the ReadOnly property, because a ReadOnly
        // TextBox ignores its posted value; this way text placed in the box on the client still
        // reaches initParm.
        BeginDate.Attributes.Add("readonly", "");
        EndDate.Attributes.Add("readonly", "");
    }

    private void initCourseInfo(int iTeacherID, string strUniversityCode)
    {
        
        // An empty university list leaves SelectedValue as an empty string, and the course list is
        // then cleared instead of queried.
        if (strUniversityCode == "")
        {
            ddlCourseID.Items.Clear();
        }
        else
        {
            TeacherCourseLogic tcLogic = new TeacherCourseLogic();
            DataTable dt_Course = tcLogic.GetCourseListByUniversityAndTeacherID(iTeacherID, strUniversityCode);
            ddlCourseID.DataSource = dt_Course;
            ddlCourseID.DataValueField = "CourseID";
            ddlCourseID.DataTextField = "CourseName";
            ddlCourseID.DataBind();
        }
        // Inserted after both branches, so the course list always starts with an item of value 0.
        ddlCourseID.Items.Insert(0, new ListItem("全部", "0"));
    }

    protected void UniversityCode_SelectedIndexChanged(object sender, EventArgs e)
    {
        string universityCode = ddlUniversityCode.SelectedValue;
        initCourseInfo(Teacher.TeacherID, universityCode);
    }

    private Hashtable initParm()
    {
        string UniversityCode = ddlUniversityCode.SelectedValue;
        // int.Parse throws FormatException on an empty or non-numeric selected value.
        int CourseId = int.Parse(ddlCourseID.SelectedValue);
        int State = int.Parse(ddlStatus.SelectedValue);
        int ExerciseType = int.Parse(ddlType.SelectedValue);
        int TeacherID = (int)ViewState["TeacherID"];
        DateTime beginTime;
        // A blank begin date becomes 1900-01-01 and a blank end date becomes midnight after today;
        // typed text goes through Convert.ToDateTime, which uses the current culture and throws
        // FormatException on text it cannot read.
        if (BeginDate.Text == "")
        {
            beginTime = Convert.ToDateTime("1900-01-01");
        }
        else
        {
            beginTime = Convert.ToDateTime(BeginDate.Text);
        }

        DateTime endTime;
        if (EndDate.Text == "")
        {

            endTime = DateTime.Today.AddDays(1);
        }
        else
        {
            endTime = Convert.ToDateTime(EndDate.Text);
        }
        Hashtable parmHT = new Hashtable();
        parmHT.Add("UniversityCode", UniversityCode);
        parmHT.Add("CourseID", CourseId);
        parmHT.Add("State", State);
        parmHT.Add("ExerciseType", ExerciseType);
        parmHT.Add("BeginTime", beginTime);
        parmHT.Add("EndTime", endTime);
        parmHT.Add("ExerciseName", JobName.Text);
        parmHT.Add("Creator", CreateMan.Text);
        parmHT.Add("TeacherID", TeacherID);
        parmHT.Add("PaperBuildMode", int.Parse(ddlPaperBuildMode.SelectedValue));
        return parmHT;
    }


    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        // The whole filtered list is loaded for every page; its row count becomes totalRecords,
        // and PageDataSourceProvider receives the full table with the requested page index and
        // size.
        Hashtable parmHT = initParm();
        ExerciseLogic el = new ExerciseLogic();
        DataTable dt = el.GetExerciseList(parmHT).Tables[0];
        totalRecords = dt.Rows.Count;
        PageDataSourceProvider ds = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return ds.PageDataSource;
    }

    protected void btnQuery_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    public override void VerifyRenderingInServerForm(Control control)
    {
        // The base check throws for a control rendered outside a server form. It is skipped for
        // any control whose type equals gw_Export's, which exempts every GridView on the page, not
        // only gw_Export.
        if (!control.GetType().Equals(gw_Export.GetType()))
        {
            base.VerifyRenderingInServerForm(control);
        }
    }

    protected void btnOutput_Click(object sender, EventArgs e)
    {
        // Uses the same filters as the grid but binds the whole unpaged result to gw_Export.
        Hashtable parmHT = initParm();
        ExerciseLogic el = new ExerciseLogic();
        DataTable dt = el.GetExerciseList(parmHT).Tables[0];
        gw_Export.DataSource =dt ;
        gw_Export.DataBind();

        WebUtility.ExportToExcel("StudentExercise.xls", gw_Export);
    }

    /// <summary>
    /// 获取显示方式。不显示、按限制时间显示、按成绩段显示
    /// </summary>
    /// <param name="IsShowAnswer">显示方式</param>
    /// <param name="conditionCode">成绩段编号</param>
    /// <param name="PaperBuildingMode">试题组织方式</param>
    protected string ShowAnswerCondition(string IsShowAnswer,string conditionCode,string PaperBuildingMode)
    {
        string str = string.Empty;

        // Mode "1" gets fixed text: IsShowAnswer "0" gives the no-answer text and any other value
        // gives the show-answer text. Every other mode has ExerciseLogic.IsShowAnswerCondition
        // build the text from IsShowAnswer and conditionCode.
        if (PaperBuildingMode == "1")
        {
            if (IsShowAnswer == "0")
            {
                str = "不显示答案";
            }
            else
            {
                str = "显示答案";
            }
        }
        else
        {
            str = ExerciseLogic.IsShowAnswerCondition(IsShowAnswer, conditionCode);
        }
        return str;
    }
}
