/*
 * Lists the homework records of students in the logged-in teacher's courses, filtered by
 * university, course, submit status, learning center and date range, and exports them. On the
 * first GET, initPage stores the teacher in ViewState and binds the dropdowns in a fixed order.
 * The pager control is given QueryData on every request. Both QueryData and the export build their
 * filters through initParm and run the same ExerciseLogic query. The export writes its own HTML
 * table instead of rendering a grid.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.Exercise;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;

public class TeacherCenter_Exercise_StudentHomework: System.Web.UI.Page
{
    #region 控件

    protected Content Content1;
    protected DropDownList ddlUniversityCode;
    protected DropDownList ddlCourseID;
    protected DropDownList HomewordStatus;
    protected TextBox LCenterKey;
    protected DropDownList ddlLCenter;
    protected TextBox BeginDate;
    protected TextBox EndDate;
    protected Button btnQuery;
    protected Button btnOutput;
    protected GridView gw_Studenthomework;
    protected Label lblRowNum;
    protected Ascx_PageSet PageSet1;
    protected GridView gw_Export;

    #endregion

    #region 属性

    //教师
    private TeacherBaseInfo Teacher
    {
        // Kept in ViewState so postback handlers such as UniversityCode_SelectedIndexChanged can
        // read the teacher set on first load; storing it there requires a serializable object.
        get { return (TeacherBaseInfo)ViewState["Teacher"]; }
        set { ViewState["Teacher"] = value; }
    }

    #endregion

    #region 页面事件

    /// <summary>
    /// 页面初始化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registers the grid and the QueryData callback with the pager on every request, before
        // click handlers run. initPage runs only on the first GET, so postbacks keep the user's
        // selections.
        PageSet1.pageInit(gw_Studenthomework, QueryData);
        if (!IsPostBack)
        {
            initPage();
        }
    }

    //获取高校名称
    protected string GetUniversityNameByCode(string universitycode)
    {
        // Each lookup helper builds a fresh logic object per call. The export calls several of
        // them for each row, so N exported rows cost several lookups each.
        UniversityLogic _universityLogic = new UniversityLogic();
        return _universityLogic.GetNameByCode(universitycode);
    }
    protected string getLcenterNameBycode(string Lcentercode)
    {
        LearningCenterLogic lcenterlogic = new LearningCenterLogic();
        return lcenterlogic.GetNameById(Lcentercode);
    }
    protected string getRecruitbatchNameByID(int RecruitBatchID)
    {
        RecruitBatchLogic recruitbatchlogic = new RecruitBatchLogic();
        return recruitbatchlogic.GetNameById(RecruitBatchID);
    }
    protected string getRecruitbatchCodeByID(int RecruitBatchID)
    {
        RecruitBatchLogic recruitbatchlogic = new RecruitBatchLogic();
        return recruitbatchlogic.GetCodeById(RecruitBatchID);
    }
    protected string getLevelNameByID(int LevelID)
    {
        LevelLogic levellogic = new LevelLogic();
        return levellogic.GetNameById(LevelID);
    }
    protected string getSpecialityNameByID(int SpecialityID)
    {
        SpecialityLogic specialitylogic = new SpecialityLogic();
        return specialitylogic.GetNameById(SpecialityID);
    }
    protected string getCourseNameByID(int CourseID)
    {
        Tb_e_CourseLogic courselogic = new Tb_e_CourseLogic();
        return courselogic.GetCourseNameByCourseID(CourseID);
    }
    protected void LCenterKey_TextChanged(object sender, EventArgs e)
    {
        initLcenter();
    }
    //绑定学习中心
    private void initLcenter()
    {
        LearningCenterLogic _lcenterLogic = new LearningCenterLogic();
        // Filters centers by the selected university and the typed keyword. Text and value are
        // both the center name, so the selected value is a name. The 全部 item has an empty value,
        // which initParm reads as no selection.
        ddlLCenter.DataSource = _lcenterLogic.GetLCenterListByKey(ddlUniversityCode.SelectedValue, LCenterKey.Text);
        ddlLCenter.DataTextField = "LCenterName";
        ddlLCenter.DataValueField = "LCenterName";
        ddlLCenter.DataBind();
        ddlLCenter.Items.Insert(0, new ListItem("全部", ""));
    }
    //页面初始化
    private void initPage()
    {
        //获取当前教师
        Teacher = WebSession.Teacher;
        int _teacherID = Teacher.TeacherID;
        // Stored separately as a plain int because initParm unboxes it from ViewState on every
        // query and export.
        ViewState["TeacherID"] = _teacherID;
        // 绑定高校下拉
        UniversityLogic _univLogic = new UniversityLogic();
        DataTable dt = _univLogic.getUniversitysByTeacherID(_teacherID);
        ddlUniversityCode.DataSource = dt;
        ddlUniversityCode.DataValueField = "UniversityCode";
        ddlUniversityCode.DataTextField = "UniversityName";
        // Universities must be bound first, because the course and center lists below read
        // ddlUniversityCode.SelectedValue. After binding, that value is the first row's code, or
        // empty when the teacher has no universities.
        ddlUniversityCode.DataBind();
        //相应高校下课程初始化
        string _strUniversityCode = ddlUniversityCode.SelectedValue;
        initCourseInfo(_teacherID, _strUniversityCode);
        //绑定学习中心
        initLcenter();
        //文本框只读
        BeginDate.Attributes.Add("readonly", "");
        // The HTML readonly attribute blocks typing in the browser, but posted text is still read.
        // A TextBox with its ReadOnly property set would ignore posted values instead.
        EndDate.Attributes.Add("readonly", "");
    }

    // 绑定课程
    private void initCourseInfo(int iTeacherID, string strUniversityCode)
    {
        // An empty code, as when no university was bound, clears the list instead of querying.
        if (strUniversityCode == "")
        {
            ddlCourseID.Items.Clear();
        }
        else
        {
            TeacherCourseLogic teacherCourseLogic = new TeacherCourseLogic();
            DataTable dtCourse = teacherCourseLogic.GetCourseListByUniversityAndTeacherID(iTeacherID, strUniversityCode);
            ddlCourseID.DataSource = dtCourse;
            ddlCourseID.DataValueField = "CourseID";
            ddlCourseID.DataTextField = "CourseName";
            ddlCourseID.DataBind();
        }
        // The 全部 item with value 0 is added in both branches. The list is therefore never empty,
        // and int.Parse in initParm always gets a number.
        ddlCourseID.Items.Insert(0, new ListItem("全部", "0"));
    }
    // 切换学校
    protected void UniversityCode_SelectedIndexChanged(object sender, EventArgs e)
    {
        string _sUniversityCode = ddlUniversityCode.SelectedValue;
        // Rebinds courses and centers for the new university. The grid is not re-queried until
        // Query is clicked.
        initCourseInfo(Teacher.TeacherID, _sUniversityCode);
        initLcenter();
    }
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        // Fetching is left to PageSet1, which was handed QueryData in Page_Load.
        PageSet1.QueryChange();
    }

    #endregion

    #region 自定义方法

    /// <summary>
    /// 查询数据
    /// </summary>
    /// <param name="pageIndex"></param>
    /// <param name="pageSize"></param>
    /// <param name="totalRecords"></param>
    /// <returns></returns>
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        // Runs the full filtered query on every page request. totalRecords counts all matching
        // rows, and PageDataSourceProvider cuts out the slice for pageIndex and pageSize.
        Hashtable ht = initParm();
        ExerciseLogic logic = new ExerciseLogic();
        DataTable dt = logic.getStudentHomework(ht).Tables[0];
        totalRecords = dt.Rows.Count;
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider dataSource = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dt, pageIndex, pageSize);
        return dataSource.PageDataSource;
    }

    /// <summary>
    /// 允许该控件在服务端窗体外呈现
    /// </summary>
    /// <param name="control"></param>
    public override void VerifyRenderingInServerForm(Control control)
    {
        //控件
        if (!control.GetType().Equals(gw_Studenthomework.GetType()))
        {
            // Only controls whose runtime type differs from the grid's get the base check, which
            // demands rendering inside a server form; every GridView skips it.
            base.VerifyRenderingInServerForm(control);
        }
    }

    /// <summary>
    /// 参数获取
    /// </summary>
    /// <returns></returns>
    private Hashtable initParm()
    {
        //高校
        string universityCode = ddlUniversityCode.SelectedValue;
        //课程
        int courseID = int.Parse(ddlCourseID.SelectedValue);
        //作业状态
        int iHomewordStatus = int.Parse(HomewordStatus.SelectedValue);
        // 学习中心名称
        string LCenterName = ddlLCenter.SelectedValue;
        // Requires initPage to have run on the first request; this unboxes the int stored there.
        int _iTeacherID = (int)ViewState["TeacherID"];
        if (string.IsNullOrEmpty(LCenterName))
        {
            // When 全部 is chosen, the keyword goes into the filter as typed, without trimming.
            LCenterName = LCenterKey.Text;
        }
        // 开始日期
        DateTime BeginTime;
        if (BeginDate.Text == "")
        {
            BeginTime = Convert.ToDateTime("1900-01-01");
        }
        else
        {
            // Any time of day typed here is kept, unlike the end date, which is cut to the day.
            BeginTime = Convert.ToDateTime(BeginDate.Text);
        }
        // 结束日期
        DateTime EndTime;
        // The end bound is the midnight after the chosen day: end day D becomes D+1 at 00:00, so
        // records from all of D fall before it. An empty box gives the midnight after today.
        if (EndDate.Text == "")
        {
            EndTime = DateTime.Today.AddDays(1);
        }
        else
        {
            EndTime = Convert.ToDateTime(EndDate.Text).Date.AddDays(1);
        }
        //记录查询条件
        Hashtable _ht = new Hashtable()
        {
            { "UniversityCode", universityCode},
            { "CourseID", courseID},
            { "BeginTime", BeginTime },
            { "EndTime", EndTime },
            { "SubmitState",iHomewordStatus},
            {"TeacherID",_iTeacherID },
             { "LcenterName",LCenterName }
        };

        // SubmitState carries the parsed status value, so every item in HomewordStatus needs an
        // integer value.
        return _ht;
    }

    /// <summary>
    /// 导出数据
    /// </summary>
    protected void btnOutput_Click(object sender, EventArgs e)
    {
        Hashtable ht = initParm();
        ExerciseLogic logic = new ExerciseLogic();
        // Uses the same filters as the grid but fetches every matching row, not one page.
        DataTable dt = logic.getStudentHomework(ht).Tables[0];

        StringBuilder sb = new StringBuilder("<table border=1>");
        #region  导出内容
        // The header order must match the cell order in the row loop below; both list 21 columns.
        sb.Append("<tr>");
        sb.Append("<td>高校</td>");
        sb.Append("<td>开设课程编号</td>");
        sb.Append("<td>课程名称</td>");
        sb.Append("<td>作业名称</td>");
        sb.Append("<td>报名编号</td>");
        sb.Append("<td>院校学号</td>");
        sb.Append("<td>用户名</td>");
        sb.Append("<td>姓名</td>");
        sb.Append("<td>学习中心名称</td>");
        sb.Append("<td>作业成绩</td>");
        sb.Append("<td>批阅时间</td>");
        sb.Append("<td>作业布置时间</td>");
        sb.Append("<td>平台卡号</td>");
        sb.Append("<td>入学批次</td>");
        sb.Append("<td>专业</td>");
        sb.Append("<td>层次</td>");
        sb.Append("<td>课程状态</td>");
        sb.Append("<td>修课方式</td>");
        sb.Append("<td>选课时间</td>");
        sb.Append("<td>移动电话</td>");
        sb.Append("<td>预约次数</td>");
        sb.Append("</tr>");
        #endregion
        foreach (DataRow dr in dt.Rows)
        {
            sb.Append("<tr>");
            // Every cell is HTML-encoded so text holding < or & keeps the table markup intact. IDs
            // become names through the lookup helpers. The int.Parse calls need numeric text in
            // CourseID, RecruitBatchID, SpecialityID and LevelID; empty text throws
            // FormatException.
            sb.Append("<td>" + HttpUtility.HtmlEncode(GetUniversityNameByCode(dr["UniversityCode"].ToString())) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["CourseID"].ToString()) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(getCourseNameByID(int.Parse(dr["CourseID"].ToString()))) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["ExerciseName"].ToString()) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["StudentCode"].ToString()) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["UniversityStuNo"].ToString()) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["LoginName"].ToString()) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["RealName"].ToString()) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(getLcenterNameBycode(dr["LcenterCode"].ToString())) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(getMaxScore(dr["MaxScore"].ToString())) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["MarkTime"].ToString()) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["CreateTime"].ToString()) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["OpenStudentCardNo"].ToString()) + "</td>");
            // This column holds the recruit batch code from GetCodeById, not its name.
            sb.Append("<td>" + HttpUtility.HtmlEncode(getRecruitbatchCodeByID(int.Parse(dr["RecruitBatchID"].ToString()))) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(getSpecialityNameByID(int.Parse(dr["SpecialityID"].ToString()))) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(getLevelNameByID(int.Parse(dr["LevelID"].ToString()))) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["CourseStatus"].ToString()) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["StudyCourseModeName"].ToString()) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["ChooseDate"].ToString()) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["MobilePhone"].ToString()) + "</td>");
            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["BookingExamNo"].ToString()) + "</td>");
            sb.Append("</tr>");
        }
        sb.Append("</table>");
        // The finished table goes as one string to WebUtility.ExportToExcel under the file name
        // StudentExercise.xls.
        WebUtility.ExportToExcel("StudentExercise.xls", sb.ToString());
    }
    #endregion
    protected string getMaxScore(string sMaxScore)
    {
        // Only the exact text -1 is mapped: -1 shows as 0, 85 stays 85, and -1.0 passes through
        // unchanged.
        if (sMaxScore == "-1")
        {
            return "0";
        }
        else
        {
            return sMaxScore;
        }
    }
    
}
