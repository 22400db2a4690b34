/*
 * Shows per-course statistics for the signed-in teacher, filtered by university, course, a date
 * range and a student name. The first request stores the session teacher in ViewState and fills
 * the university and course lists; a university change rebuilds only the course list. The pager
 * gets the grid and QueryData on every load, the query button goes through it, and both paging and
 * export run GetDate, which fetches the full filtered table from BehaviorLogic.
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

using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.Behavior;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;

public partial class TeacherCenter_behavior_TeacherCourseStat : System.Web.UI.Page
{
    #region 变量声明
    /// <summary>
    /// Read on postbacks such as the university change, so it must be set by initPage on the first
    /// request; until then it is null.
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

    #region 事件函数
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, before the first-load check, so paging postbacks still find the
        // grid and callback.
        PageSet1.pageInit(GridViewTeacher, QueryData);

        if (!IsPostBack)
        {
            initPage();
        }
    }

    #endregion

    #region 私有函数

    /// <summary>
    /// 初始化页面数据信息
    /// </summary>
    private void initPage()
    {
        Teacher = WebSession.Teacher;

        UniversityLogic logic = new UniversityLogic();

        DataTable dtUniversity = logic.getUniversitysByTeacherID(Teacher.TeacherID);

        this.ddlUniversityCode.DataSource = dtUniversity;
        this.ddlUniversityCode.DataValueField = "UniversityCode";
        this.ddlUniversityCode.DataTextField = "UniversityName";
        this.ddlUniversityCode.DataBind();
        string strUniversityCode = ddlUniversityCode.SelectedValue;

        initCourseInfo(Teacher.TeacherID, strUniversityCode);

        //设置txt文本框只读
        this.txtBeginDate.Attributes.Add("readonly", "");
        this.txtEndDate.Attributes.Add("readonly", "");
    }

    private void initCourseInfo(int iTeacherID, string strUniversityCode)
    {
        // An empty code, as when the teacher has no universities, leaves the course list with only
        // the all-courses item.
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
        // Value 0 stands for all courses, and being first it is the default selection.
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

    private DataTable GetDate()
    {
        // Both date boxes must hold parseable dates; an empty one makes Convert.ToDateTime throw a
        // FormatException.
        DateTime BeginDate = Convert.ToDateTime(txtBeginDate.Text);
        DateTime EndDate = Convert.ToDateTime(txtEndDate.Text);
        string UniversityCode = ddlUniversityCode.SelectedValue;
        int CourseID = int.Parse(ddlCourseID.SelectedValue);
        // The typed name gets a trailing %, so an empty box sends just %.
        string StudentName = string.Format("{0}%", txtUsername.Text);


        BehaviorLogic logic = new BehaviorLogic();
        return logic.GetTeacherCourseStat(BeginDate, EndDate, UniversityCode, CourseID,StudentName).Tables[0];
    }

    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        DataTable dataTeacher = GetDate();
        // The count covers every fetched row, and the provider then returns only the slice for
        // pageIndex and pageSize.
        totalRecords = dataTeacher.Rows.Count;

        PageDataSourceProvider ds = new PageDataSourceProvider(dataTeacher, pageIndex, pageSize);
        return ds.PageDataSource;
    }


    /// <summary>
    /// This is added to remove the form tag requirement to use export to excel
    /// </summary>
    /// <param name="control"></param>
    public override void VerifyRenderingInServerForm(Control control)
    {
        // Skips the base form check just for controls of the grid's runtime type.
        if (!control.GetType().Equals(GridViewTeacher.GetType()))
        {
            base.VerifyRenderingInServerForm(control);
        }
    }
    #endregion

    protected void btnQuery_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }



    protected void btnOutput_Click(object sender, EventArgs e)
    {
        // Exports the unpaged result: the whole table is bound to the export grid, not the current
        // page.
        gw_Export.DataSource = GetDate();
        gw_Export.DataBind();
        WebUtility.ExportToExcel("TeacherCourseStat.xls", gw_Export);
    }
}
