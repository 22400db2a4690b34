/*
 * Lets the logged-in teacher pick one of their campuses and then one of their courses there, and
 * shows that course's teaching-plan information in a paged grid. On every request, Page_Load hands
 * QueryData to PageSet1 as the data source for gw_Course. The first load also keeps the teacher in
 * ViewState and fills the campus and course lists. Changing campus rebuilds the course list.
 * QueryData fills RelationCourse1 with the chosen course and campus, fetches every matching row
 * and cuts out one page in memory.
 */
using System;
using System.Collections;
using System.Data; 
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.TeacherQuery;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;

public partial class TeacherCenter_TeacherQuery_CourseInfo_CourseInfo : System.Web.UI.Page
{    

    /// <summary>
    /// Kept in ViewState so postbacks such as the campus change use the teacher loaded on first
    /// request rather than reading WebSession again.
    /// </summary>
    private TeacherBaseInfo Teacher {
        get { return  (TeacherBaseInfo)ViewState["Teacher"]; }
        set { ViewState["Teacher"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on postbacks too, so the delegate is registered before any button or pager event on
        // that request.
        PageSet1.pageInit(gw_Course, new DataSourceDelegate(QueryData));
        if (!IsPostBack)
        {
            initPage();
        }
    }

    /// <summary>
    /// 页面初始化
    /// </summary>
    private void initPage()
    {
        Teacher = WebSession.Teacher;

        //默认的教师ID
        int iTeacherID = Teacher.TeacherID;
        //取得登录教师所讲授课程所属的校区信息
        UniversityLogic universityLogic = new UniversityLogic();
        DataTable dtUniversity = universityLogic.getUniversitysByTeacherID(iTeacherID);
        UniversityCode.DataSource = dtUniversity;
        UniversityCode.DataValueField = "UniversityCode";
        UniversityCode.DataTextField = "UniversityName";
        UniversityCode.DataBind();
        //根据选择的校区信息，带出相关课程类表
        string sUniversityCode = UniversityCode.SelectedValue;
        // A teacher with no campuses leaves SelectedValue empty, so initCourseInfo clears the
        // course list and only the placeholder remains.
        initCourseInfo(iTeacherID, sUniversityCode);
        // Stays hidden until QueryData has a chosen course to show in it.
        RelationCourse1.Visible = false;
    }
    private void initCourseInfo(int iTeacherID, string strUniversityCode)
    {
        if (strUniversityCode == "")
        {
            CourseID.Items.Clear();
        }
        else
        {
            TeacherCourseLogic teacherCourseLogic = new TeacherCourseLogic();
            DataTable dtCourse = teacherCourseLogic.GetCourseListByUniversityAndTeacherID(iTeacherID, strUniversityCode);
            CourseID.DataSource = dtCourse;
            CourseID.DataValueField = "CourseID";
            CourseID.DataTextField = "CourseName";
            CourseID.DataBind();
        }
        // The placeholder has an empty value, so querying before a course is picked returns
        // no rows.
        CourseID.Items.Insert(0, new ListItem("请选择", ""));
    }
    /// <summary>
    /// 重新选择校区
    /// </summary>
    protected void UniversityCode_SelectedIndexChanged(object sender, EventArgs e)
    {
        string strUniversityCode = UniversityCode.SelectedValue;
        initCourseInfo(Teacher.TeacherID, strUniversityCode);
    }

    private System.Collections.IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        // The placeholder is selected: an empty list and a total of zero are returned, and
        // RelationCourse1 is left untouched.
        if (CourseID.SelectedValue == "")
        {
            totalRecords = 0;
            return new ArrayList();
        }
        // Values come from the CourseID column bound in initCourseInfo; Convert.ToInt32 throws on
        // any non-numeric value.
        int iCourseID = Convert.ToInt32(CourseID.SelectedValue);

        RelationCourse1.CourseID = CourseID.SelectedValue;
        RelationCourse1.CourseName = CourseID.SelectedItem.Text;
        RelationCourse1.UniversityName = UniversityCode.SelectedItem.Text;
        RelationCourse1.Refresh();
        RelationCourse1.Visible = true;

        //查询课程信息
        TeacherQueryLogic logicTeacherQuery = new TeacherQueryLogic();
        DataTable dt = logicTeacherQuery.GetTeachPlanCourseInfo(iCourseID);

        // The total is the size of the whole result, because the backend returns every row and
        // paging happens here.
        totalRecords = dt.Rows.Count;

        int index = pageIndex;
        int size = pageSize;
        PageDataSourceProvider provider = new PageDataSourceProvider(dt, index, size);

        return provider.PageDataSource;
    }
    

    /// <summary>
    /// 查询按钮
    /// </summary>
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }


    /// <summary>
    /// 通过对应代码得到对应名称
    /// </summary>
    /// <param name="universitycode"></param>
    /// <returns></returns>
    protected string GetUniversityNameByCode(string universitycode)
    {      
       // Creates a new UniversityLogic on each call to turn a campus code into its name.
       return new UniversityLogic().GetNameByCode(universitycode);        
    }

   
}
