/*
 * Tabulates forum figures per university and course for the signed-in teacher. The first request
 * caches the teacher and its ID in ViewState and fills the university and course lists; a
 * university change refills the courses. initParm turns the filter controls into a Hashtable of
 * UniversityCode, CourseID, BeginTime, EndTime and TeacherID, which both the paged query and the
 * Excel export pass to GetUniversityCourseBBS. Blank dates fall back to defaults there rather than
 * failing.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.Behavior;

/// <summary>
/// 按大学-课程统计论坛数据
/// </summary>
public partial class TeacherCenter_behavior_UniversityCourse : System.Web.UI.Page
{
    #region 变量声明
    /// <summary>
    /// Null until initPage runs on the first request; the university-change handler reads TeacherID
    /// from it on postbacks.
    /// </summary>
    private TeacherBaseInfo Teacher
    {
        get
        {
            return (TeacherBaseInfo)ViewState["Teacher"];
        }
        set
        {
            ViewState["Teacher"] = value;
        }
    }
    #endregion

    #region 页面加载
    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(gw_Studenthomework, QueryData);
        if (!IsPostBack)
        {
            initPage();
        }
    }
    #endregion

    #region 私有方法
    private void initPage()
    {
        Teacher = WebSession.Teacher;

        int iTeacherID = Teacher.TeacherID;

        // The ID is stored apart from the Teacher object; initParm reads this entry, not Teacher.
        ViewState["TeacherID"] = iTeacherID;

        UniversityLogic logic = new UniversityLogic();

        DataTable dtUniversity = logic.getUniversitysByTeacherID(iTeacherID);

        this.ddlUniversityCode.DataSource = dtUniversity;
        this.ddlUniversityCode.DataValueField = "UniversityCode";
        this.ddlUniversityCode.DataTextField = "UniversityName";
        this.ddlUniversityCode.DataBind();
        // With no bound universities SelectedValue is empty, which initCourseInfo turns into an
        // all-only course list.
        string strUniversityCode = ddlUniversityCode.SelectedValue;

        initCourseInfo(iTeacherID, strUniversityCode);

        BeginDate.Attributes.Add("readonly", "");
        EndDate.Attributes.Add("readonly", "");
    }

    private void initCourseInfo(int iTeacherID, string strUniversityCode)
    {
        if (strUniversityCode == "")
        {
            ddlCourseID.Items.Clear();
        }
        else
        {
            TeacherCourseLogic teacherCourseLogic = new TeacherCourseLogic();
            DataTable dt = teacherCourseLogic.GetCourseListByUniversityAndTeacherID(iTeacherID, strUniversityCode);
            this.ddlCourseID.DataSource = dt;
            this.ddlCourseID.DataValueField = "CourseID";
            this.ddlCourseID.DataTextField = "CourseName";
            this.ddlCourseID.DataBind();
        }
        // Inserted last so the all-courses item, value 0, ends up first.
        this.ddlCourseID.Items.Insert(0, new ListItem("全部", "0"));
    }

    /// <summary>
    /// 选择大学后触发事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void UniversityCode_SelectedIndexChanged(object sender, EventArgs e)
    {
        string strUniversityCode = ddlUniversityCode.SelectedValue;
        initCourseInfo(Teacher.TeacherID, strUniversityCode);
    }

    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        Hashtable ht = initParm();

        BehaviorLogic logic = new BehaviorLogic();
        // The whole result comes back; paging is done in memory below.
        DataTable AnswerInfo = logic.GetUniversityCourseBBS(ht).Tables[0];

        totalRecords = AnswerInfo.Rows.Count;

        PageDataSourceProvider ds = new PageDataSourceProvider(AnswerInfo, pageIndex, pageSize);
        return ds.PageDataSource;
    }

    private Hashtable initParm()
    {
        string universitycode = this.ddlUniversityCode.SelectedValue;
        int CourseID= int.Parse(ddlCourseID.SelectedValue);
        // Concatenating with an empty string turns the stored int into text; if the entry is
        // missing the result is empty and int.Parse throws.
        int TeacherID = int.Parse(ViewState["TeacherID"]+"");
        DateTime BeginDate;
        if (this.BeginDate.Text == "")
        {
            // A blank start date falls back to the fixed early date written here.
            BeginDate = Convert.ToDateTime("1900-01-01");
        }
        else
        {
            BeginDate = Convert.ToDateTime(this.BeginDate.Text);
        }
        DateTime EndDate;
        if (this.EndDate.Text == "")
        {
            // A blank end date becomes midnight at the start of tomorrow.
            EndDate = DateTime.Today.AddDays(1);
        }
        else
        {
            // A chosen end date moves forward one day, e.g. a day picked at midnight becomes the
            // next day's midnight, so EndTime lies after that whole day.
            EndDate = Convert.ToDateTime(this.EndDate.Text).AddDays(1);
        }
        // The keys are distinct, so none of the Add calls hits the duplicate-key exception.
        Hashtable ht = new Hashtable();
        ht.Add("UniversityCode", universitycode);
        ht.Add("CourseID", CourseID);
        ht.Add("BeginTime", BeginDate);
        ht.Add("EndTime", EndDate);
        ht.Add("TeacherID", TeacherID);
        return ht;
    }

    /// <summary>
    /// This is added to remove the form tag requirement to use export to excel
    /// </summary>
    /// <param name="control"></param>
    public override void VerifyRenderingInServerForm(Control control)
    {
        // Only controls of the results grid's runtime type bypass the base form check.
        if (!control.GetType().Equals(gw_Studenthomework.GetType()))
        {
            base.VerifyRenderingInServerForm(control);
        }
    }
    #endregion


    #region 查询
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }
    #endregion

    #region 导出

    protected void btnOutput_Click(object sender, EventArgs e)
    {
        // Export builds the same parameters and fetches the full table, unpaged, for the export
        // grid.
        Hashtable ht = initParm();
        
        BehaviorLogic logic = new BehaviorLogic();
        DataTable AnswerInfo = logic.GetUniversityCourseBBS(ht).Tables[0];

        this.gw_Export.DataSource = AnswerInfo;
        this.gw_Export.DataBind();
        WebUtility.ExportToExcel("StudentBBS.xls", gw_Export);
    }
    #endregion 
}
