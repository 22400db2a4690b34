/*
 * Lets the signed-in teacher look up student course points by university, course, real name and
 * login name, page through them and export them to Excel. initPage keeps the session teacher in
 * view state and fills the university list, then the course list for the selected university.
 * QueryData and the export handler read the same four filters and pass them, with the teacher's
 * ID, to BehaviorLogic.GetStudentCoursePoints. The protected helpers turn university and
 * learning-center codes, and batch, level, speciality and course IDs, into display text, each
 * through its own logic class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.User;

using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Behavior;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class TeacherCenter_behavior_StudentCoursePoints : System.Web.UI.Page
{
    /// <summary>
    /// Stored in view state and read by every query and export for TeacherID, so it must be set by
    /// initPage on the first request; TeacherBaseInfo must be serializable for this.
    /// </summary>
    private TeacherBaseInfo Teacher
    {
        set { this.ViewState["Teacher"] = value; }
        get { return (TeacherBaseInfo)this.ViewState["Teacher"]; }
    }
    //根据院校代码 获取 院校名称
    protected string GetUniversityNameByCode(string universitycode)
    {
        // Each helper builds a new logic object and does one lookup per call, so calling one once
        // per row costs one lookup per row.
        UniversityLogic uService = new UniversityLogic();
        return uService.GetNameByCode(universitycode);
    }
  
    //根据学习中心代码 获取 学习中心
    protected string getLcenterNameBycode(string Lcentercode)
    {
        LearningCenterLogic lService = new LearningCenterLogic();
        return lService.GetNameById(Lcentercode);
    }

    //根据批次ID 获取 批次代码
    protected string getRecruitbatchCodeByID(int RecruitBatchID)
    {
        // Returns the batch code, not a name, for the given numeric ID.
        RecruitBatchLogic Bservice = new RecruitBatchLogic();
        return Bservice.GetCodeById(RecruitBatchID);

    }
    //根据层次ID 获取 层次名称
    protected string getLevelNameByID(int LevelID)
    {
        LevelLogic lservice = new LevelLogic();
        return lservice.GetNameById(LevelID);
    }
    //根据专业ID 获取 专业名称
    protected string getSpecialityNameByID(int SpecialityID)
    {
        SpecialityLogic Sservice = new SpecialityLogic();
        return Sservice.GetNameById(SpecialityID);
    }

    //根据课程ID 获取 课程名称
    protected string getCourseNameByID(int CourseID)
    {
        Tb_e_CourseLogic  cService = new Tb_e_CourseLogic();
        return cService.GetCourseNameByCourseID(CourseID);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Wired on every request so the pager keeps gw_StudentCoursePoints and QueryData bound
        // across postbacks.
        PageSet1.pageInit(gw_StudentCoursePoints, new DataSourceDelegate(QueryData));
        if (!IsPostBack)
        {
            initPage();
        }
    }

    private void initPage()
    {
        // Only the Teacher object goes into view state here; TeacherID is always read from it
        // rather than from a separate entry.
        Teacher = WebSession.Teacher;

        //初始化 院校
        UniversityLogic cService = new UniversityLogic();
        DataTable dt = cService.getUniversitysByTeacherID(Teacher.TeacherID);

        ddlUniversityCode.DataSource = dt;
        ddlUniversityCode.DataValueField = "UniversityCode";
        ddlUniversityCode.DataTextField = "UniversityName";
        ddlUniversityCode.DataBind();

        // 初始化课程
        string strUniversityCode = ddlUniversityCode.SelectedValue;
        // An empty SelectedValue, when no universities are bound, leaves only the all-courses
        // item.
        initCourseInfo(Teacher.TeacherID,strUniversityCode);
    }

    /// <summary>
    /// 根据院校代码
    /// </summary>
    /// <param name="iTeacherID"></param>
    /// <param name="strUniversityCode"></param>
    private void initCourseInfo(int iTeacherID, string strUniversityCode)
    {
   
        if (strUniversityCode == "")
        {
            ddlCourseID.Items.Clear();
        }
        else
        {
            TeacherCourseLogic cService = new TeacherCourseLogic();
            DataTable dt = cService.GetCourseListByUniversityAndTeacherID(iTeacherID, strUniversityCode);

            ddlCourseID.DataSource = dt;
            ddlCourseID.DataValueField = "CourseID";
            ddlCourseID.DataTextField = "CourseName";
            ddlCourseID.DataBind();
        }

        // Inserted whichever branch ran, so the list always has a value 0 item to parse.
        ddlCourseID.Items.Insert(0, new ListItem("全部", "0"));
    }

    protected void ddlUniversityCode_SelectedIndexChanged(object sender, EventArgs e)
    {
        string strUniversityCode = ddlUniversityCode.SelectedValue;
        initCourseInfo(Teacher.TeacherID, strUniversityCode);
    }


    private System.Collections.IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        BehaviorLogic cService = new BehaviorLogic();
        string universityCode = ddlUniversityCode.SelectedValue;
        // Course value 0 is the all-courses choice inserted by initCourseInfo.
        int courseID = int.Parse(ddlCourseID.SelectedValue);
        // Both names are trimmed, so a box holding only spaces is passed as an empty string.
        string realName = txtRealName.Text.Trim();
        string loginName = txtLoginName.Text.Trim();

        DataTable dt = cService.GetStudentCoursePoints(universityCode, courseID, realName, loginName, Teacher.TeacherID).Tables[0];

        // totalRecords counts every row returned, and PageDataSourceProvider then builds just the
        // requested page from the table.
        totalRecords = dt.Rows.Count;
        PageDataSourceProvider ds = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return ds.PageDataSource;
    }

    protected void btnSelect_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    protected void btnOutput_Click(object sender, EventArgs e)
    {
        // Repeats QueryData's filter reading and query, then binds every matching row to gw_Export
        // and writes StudentExercise.xls.
        BehaviorLogic cService = new BehaviorLogic();
        string universityCode = ddlUniversityCode.SelectedValue;
        int courseID = int.Parse(ddlCourseID.SelectedValue);
        string realName = txtRealName.Text.Trim();
        string loginName = txtLoginName.Text.Trim();

        DataTable dt = cService.GetStudentCoursePoints(universityCode, courseID, realName, loginName, Teacher.TeacherID).Tables[0];

        gw_Export.DataSource = dt;
        gw_Export.DataBind();


        WebUtility.ExportToExcel("StudentExercise.xls", gw_Export);

    }

    public override void VerifyRenderingInServerForm(System.Web.UI.Control control)
    {
        // The empty branch exempts any control of gw_Export's runtime type from the server-form
        // check; every other control goes to the base check.
        if (control.GetType().Equals(this.gw_Export.GetType()))
        {
        }
        else
            base.VerifyRenderingInServerForm(control);
    }
}
