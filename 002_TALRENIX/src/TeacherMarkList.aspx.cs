/*
 * Lists marking records for the logged-in teacher, filtered by university, course, a date range
 * and marker text, and exports them. The teacher is read lazily through a ViewState-cached
 * property. The pager gets QueryData on every request. Both QueryData and the export call
 * ExerciseDataAccess.GetTeacherMarkList directly with the same arguments, parsing both date boxes.
 * The export binds gw_Export, and the VerifyRenderingInServerForm override allows it to render
 * outside the form.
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
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.Exercise;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.DataAccess.SQLServer.Exercise;

public class TeacherCenter_Exercise_TeacherMarkList: System.Web.UI.Page
{
    #region 控件

    protected DropDownList ddlUniversity;
    protected DropDownList ddlCourse;
    protected TextBox txtBeginDate;
    protected RequiredFieldValidator requireBeginDate;
    protected TextBox txtEndDate;
    protected RequiredFieldValidator requireEndDate;
    protected TextBox Marker;
    protected Button btnQuery;
    protected Button btnOutput;
    protected GridView GridViewExercise;
    protected Ascx_PageSet PageSet1;
    protected GridView gw_Export;

    #endregion

    #region 属性

    private TeacherBaseInfo Teacher
    {
        get
        {
            // The first read copies WebSession.Teacher into ViewState; later reads, postbacks
            // included, return the stored copy.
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

    #region 页面事件

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registered on every request so the pager can call QueryData on postbacks too.
        PageSet1.pageInit(GridViewExercise, QueryData);
        if (!IsPostBack)
        {
            InitUniversity();
            // With no universities bound, the course list holds only the all-courses item.
            if (ddlUniversity.Items.Count > 0)
            {
                InitCourse();
            }
            else
            {
                ddlCourse.Items.Insert(0, new ListItem("全部", "0"));
            }
        }
        // Added on every request. The HTML readonly attribute blocks typing but, unlike the
        // ReadOnly property, keeps posted values.
        txtBeginDate.Attributes.Add("readonly", "");
        txtEndDate.Attributes.Add("readonly", "");
    }
    //初始化高校下拉菜单
    private void InitUniversity()
    {
        UniversityLogic logic = new UniversityLogic();
        DataTable dt = logic.getUniversitysByTeacherID(Teacher.TeacherID);
        ddlUniversity.DataSource = dt;
        ddlUniversity.DataValueField = "UniversityCode";
        ddlUniversity.DataTextField = "UniversityName";
        ddlUniversity.DataBind();
    }
    //绑定课程
    private void InitCourse()
    {
        TeacherCourseLogic logic = new TeacherCourseLogic();
        // Uses the university selected at call time; on first load that is the first bound
        // university.
        DataTable dt = logic.GetCourseListByUniversityAndTeacherID(Teacher.TeacherID, ddlUniversity.SelectedValue);
        ddlCourse.DataSource = dt;
        ddlCourse.DataValueField = "CourseID";
        ddlCourse.DataTextField = "CourseName";
        ddlCourse.DataBind();
        // DataBind replaces earlier items, so the 全部 item with value 0 is re-added each time and
        // int.Parse in QueryData always has a number.
        ddlCourse.Items.Insert(0, new ListItem("全部", "0"));
    }

    /// <summary>
    /// 选择高校：绑定相应的课程
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddlUniversity_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only the course list follows the new university; the grid is not re-queried.
        InitCourse();
    }
    /// <summary>
    /// 查询
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        // Leaves fetching to PageSet1, which calls the QueryData callback given in Page_Load.
        PageSet1.dataBind();
    }

    #endregion

    #region 自定义方法

    /// <summary>
    /// 绑定查询数据
    /// </summary>
    /// <param name="pageIndex"></param>
    /// <param name="pageSize"></param>
    /// <param name="totalRecords"></param>
    /// <returns></returns>
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        DataTable dt = null;
        // DateTime.Parse has no fallback here, so both date boxes must hold parseable text;
        // requireBeginDate and requireEndDate are declared for the same boxes. Marker.Text is
        // passed untrimmed.
        DataSet ds = new ExerciseDataAccess().GetTeacherMarkList(ddlUniversity.SelectedValue, Teacher.TeacherID, int.Parse(ddlCourse.SelectedValue),
            DateTime.Parse(txtBeginDate.Text), DateTime.Parse(txtEndDate.Text), Marker.Text);
        if (ds.Tables.Count > 0)
        {
            dt = ds.Tables[0];
        }

        // The full result is fetched per page; totalRecords is its row count and
        // PageDataSourceProvider returns only the slice for pageIndex and pageSize.
        totalRecords = dt.Rows.Count;
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider dataSource = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dt, pageIndex, pageSize);
        
        return dataSource.PageDataSource;
    }

    /// <summary>
    /// 获取课程名称
    /// </summary>
    /// <param name="courseId">课程id</param>
    /// <returns></returns>
    protected string GetCourseName(int courseId)
    {
        Tb_e_CourseLogic logic = new Tb_e_CourseLogic();
        return logic.GetCourseNameByCourseID(courseId);
    }

    /// <summary>
    /// 获取高校名称
    /// </summary>
    /// <param name="universityCode">高校code</param>
    /// <returns></returns>
    protected string GetUniversityName(string universityCode)
    {
        UniversityLogic logic = new UniversityLogic();
        return logic.GetNameByCode(universityCode);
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
    protected string getLcenterNameBycode(string Lcentercode)
    {
        LearningCenterLogic lcenterlogic = new LearningCenterLogic();
        return lcenterlogic.GetNameById(Lcentercode);
    }

    /// <summary>
    /// 获取作业类型名称
    /// </summary>
    /// <param name="typeId"></param>
    /// <returns></returns>
    protected string GetExerciseTypeName(int typeId)
    {
        // Delegates to ExerciseLogic's static lookup, so no logic object is created.
        return ExerciseLogic.GetExerciseTypeName(typeId);
    }

    /// <summary>
    /// 导出
    /// </summary>
    protected void btnOutput_Click(object sender, EventArgs e)
    {
        DataTable dt = null;
        // Same query and arguments as QueryData, but every row is bound rather than one page.
        DataSet ds = new ExerciseDataAccess().GetTeacherMarkList(ddlUniversity.SelectedValue, Teacher.TeacherID, int.Parse(ddlCourse.SelectedValue),
            DateTime.Parse(txtBeginDate.Text), DateTime.Parse(txtEndDate.Text), Marker.Text);
        if (ds.Tables.Count > 0)
        {
            dt = ds.Tables[0];
        }
        //数据导出
        gw_Export.DataSource = dt;
        gw_Export.DataBind();
        // Uses the file name TeacherMarkList.xls.
        WebUtility.ExportToExcel("TeacherMarkList.xls", gw_Export);
    }

    /// <summary>
    /// 在服务端窗体 标记中呈现时为运行中控件所必须
    /// </summary>
    /// <param name="control"></param>
    public override void VerifyRenderingInServerForm(Control control)
    {

        // Controls of the exact GridView type, gw_Export and GridViewExercise alike, skip the
        // server-form check; all other types still get it.
        if (!control.GetType().Equals(gw_Export.GetType()))
        {
            base.VerifyRenderingInServerForm(control);
        }
    }
    #endregion

}
