/*
 * Lists homework results grouped by learning center for the logged-in teacher's courses, filtered
 * by university, course, learning center and date range, and exports them. It has no submit-status
 * filter. Setup on the first GET stores the teacher and binds universities, then courses, then
 * centers. The pager gets QueryData on every request, and QueryData and the export share initParm
 * and the GegStudentHomeworkByLcenter query. The export binds gw_Export to the full result, and
 * the VerifyRenderingInServerForm override lets that grid render.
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

using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.Exercise;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;

public class TeacherCenter_Exercise_StudentHomeworkByLCenter : System.Web.UI.Page
{
    #region 控件

    protected Content Content1;
    protected DropDownList ddlUniversityCode;
    protected DropDownList ddlCourseID;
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
        // Stored in ViewState by initPage so postbacks can read the teacher without going back to
        // WebSession.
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
        // The pager must get its callback on every request, postbacks included. Binding in
        // initPage happens only once, so user selections survive postbacks.
        PageSet1.pageInit(gw_Studenthomework, QueryData);
        if (!IsPostBack)
        {
            initPage();
        }
    }

    //获取高校名称
    protected string GetUniversityNameByCode(string universitycode)
    {
        // Each helper creates a new logic object per call, so repeated use in a grid repeats the
        // lookup each time.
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
    
    //绑定学习中心
    private void initLcenter()
    {
        LearningCenterLogic _lcenterLogic = new LearningCenterLogic();
        // Text and value are both the center name, so initParm receives a name. The leading 全部
        // item has an empty value, which initParm treats as no center chosen.
        ddlLCenter.DataSource = _lcenterLogic.GetLCenterListByKey(ddlUniversityCode.SelectedValue, LCenterKey.Text);
        ddlLCenter.DataTextField = "LCenterName";
        ddlLCenter.DataValueField = "LCenterName";
        ddlLCenter.DataBind();
        ddlLCenter.Items.Insert(0, new ListItem("全部", ""));
    }
    // 学习中心未提交学生地址
    protected string GetUnsubmitStudentUrl(string LCenterCode, Guid exerciseId)
    {
        // Builds an app-relative address; the ~ must be resolved by a server control before a
        // browser can follow it. The Guid is written in its default hyphenated form.
        return string.Format("~/TeacherCenter/Exercise/HomeWorkSubmittedStudent.aspx?LCenterCode={0}&ExerciseId={1}&ExerciseName={1}", LCenterCode, exerciseId);
    }
    // 学习中心已批阅已提交地址
    protected string GetSubmittedStudentUrl(string LCenterCode, int courseId, Guid exerciseId)
    {
        // Targets the same page as GetUnsubmitStudentUrl, adding the course id to the query
        // string.
        return string.Format("~/TeacherCenter/Exercise/HomeWorkSubmittedStudent.aspx?LCenterCode={0}&CourseId={1}&ExerciseId={2}", LCenterCode, courseId, exerciseId);
    }
    //页面初始化
    private void initPage()
    {
        //获取当前教师
        Teacher = WebSession.Teacher;
        int _teacherID = Teacher.TeacherID;
        // Kept as a plain int because initParm unboxes it from ViewState on every query and
        // export.
        ViewState["TeacherID"] = _teacherID;
        // 绑定高校下拉
        UniversityLogic _univLogic = new UniversityLogic();
        DataTable dt = _univLogic.getUniversitysByTeacherID(_teacherID);
        ddlUniversityCode.DataSource = dt;
        ddlUniversityCode.DataValueField = "UniversityCode";
        ddlUniversityCode.DataTextField = "UniversityName";
        // Bound first because initCourseInfo and initLcenter read its SelectedValue. After
        // binding, that is the first university's code, or empty if there are none.
        ddlUniversityCode.DataBind();
        //相应高校下课程初始化
        string _strUniversityCode = ddlUniversityCode.SelectedValue;
        initCourseInfo(_teacherID, _strUniversityCode);
        //绑定学习中心
        initLcenter();
        //文本框只读
        BeginDate.Attributes.Add("readonly", "");
        // The HTML attribute stops typing but still lets posted text through, unlike the ReadOnly
        // property, which drops posted values.
        EndDate.Attributes.Add("readonly", "");
    }

    // 绑定课程
    private void initCourseInfo(int iTeacherID, string strUniversityCode)
    {
        // No university code means no course query; the list is just cleared.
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
        // Value 0 is inserted in every case, so int.Parse in initParm always succeeds on the
        // default choice.
        ddlCourseID.Items.Insert(0, new ListItem("全部", "0"));
    }
    // 切换学校
    protected void UniversityCode_SelectedIndexChanged(object sender, EventArgs e)
    {
        string _sUniversityCode = ddlUniversityCode.SelectedValue;
        initCourseInfo(Teacher.TeacherID, _sUniversityCode);
        // Only the dropdowns are rebound; results refresh on the next Query click.
        initLcenter();
    }
    protected void btnQuery_Click(object sender, EventArgs e)
    {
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
        Hashtable ht = initParm();
        ExerciseLogic logic = new ExerciseLogic();
        // The whole filtered table is fetched for each page; totalRecords is its full row count
        // and PageDataSourceProvider returns only the requested slice.
        DataTable dt = logic.GegStudentHomeworkByLcenter(ht).Tables[0];
        totalRecords = dt.Rows.Count;
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider dataSource = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dt, pageIndex, pageSize);
        return dataSource.PageDataSource;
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
        // 学习中心名称
        string LCenterName = ddlLCenter.SelectedValue;
        int _iTeacherID = (int)ViewState["TeacherID"];
        if (string.IsNullOrEmpty(LCenterName))
        {
            // Falls back to the trimmed keyword when 全部 is selected.
            LCenterName = LCenterKey.Text.Trim();
        }
        // 开始日期
        DateTime BeginTime;
        if (BeginDate.Text == "")
        {
            BeginTime = Convert.ToDateTime("1900-01-01");
        }
        else
        {
            // A typed start date keeps any time part, whereas the end date below is cut to its
            // day.
            BeginTime = Convert.ToDateTime(BeginDate.Text);
        }
        // 结束日期
        DateTime EndTime;
        // The end bound becomes the next midnight: end day D gives D+1 at 00:00, so all of D is
        // covered; an empty box means the midnight after today.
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
            {"TeacherID",_iTeacherID },
             { "LcenterName",LCenterName }
        };

        return _ht;
    }

    protected void LCenterKey_TextChanged(object sender, EventArgs e)
    {
        // Rebinds the center list to the new keyword, which resets the center selection to the
        // first item.
        initLcenter();
    }

    /// <summary>
    /// 导出数据
    /// </summary>
    protected void btnOutput_Click(object sender, EventArgs e)
    {
        Hashtable ht = initParm();
        ExerciseLogic logic = new ExerciseLogic();
        // Same filters as the grid, but every matching row is bound, not one page.
        DataTable dt = logic.GegStudentHomeworkByLcenter(ht).Tables[0];
        gw_Export.DataSource = dt;
        gw_Export.DataBind();
        // gw_Export is rendered outside the page's form; the override below keeps that from
        // failing.
        WebUtility.ExportToExcel("StudentExercise.xls", gw_Export);
    }

    /// <summary>
    /// 允许导出控件在服务端窗体外呈现
    /// </summary>
    /// <param name="control"></param>
    public override void VerifyRenderingInServerForm(Control control)
    {
        //控件
        if (!control.GetType().Equals(gw_Export.GetType()))
        {
            // Any control of the exact GridView type skips the server-form check; other types
            // still go through it.
            base.VerifyRenderingInServerForm(control);
        }
    }

    #endregion

}
