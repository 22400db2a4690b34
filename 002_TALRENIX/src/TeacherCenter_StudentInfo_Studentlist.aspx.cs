/*
 * Lists the students of a chosen course, paged by PageSet1. Page_Load hands PageSet1 a data
 * delegate on every request, postbacks included. It picks QueryData_GP, which also passes the
 * session teacher's id, when the teacher's role code equals the CyriFenUserRoleCode app setting,
 * and QueryData otherwise. The first request fills the university list and then the course list
 * for the selected university, and changing the university refills the courses. The query button
 * asks PageSet1 to refresh, and both delegates read the current course and the two name labels.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse.Exceptions;
using TALRENIX.LMS.Controls.Public;

public partial class TeacherCenter_StudentInfo_Studentlist : BasePage
{
    private TeacherBaseInfo Teacher //班主任
    {
        // Kept in view state so that UniversityCode_SelectedIndexChanged can reach the teacher id
        // on postbacks; initPage sets it on the first request.
        get { return (TeacherBaseInfo)ViewState["Teacher"]; }
        set { ViewState["Teacher"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // If the CyriFenUserRoleCode setting is missing, AppSettings returns null and ToString
        // throws.
        if (WebSession.Teacher.UserRoleCode == System.Configuration.ConfigurationManager.AppSettings["CyriFenUserRoleCode"].ToString())
        {
            PageSet1.pageInit(gwStudent, new DataSourceDelegate(QueryData_GP));
        }
        else
        {
            PageSet1.pageInit(gwStudent, new DataSourceDelegate(QueryData));
        }
        if (!IsPostBack)
        {
            initPage();
        }
    }
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        // An empty course list or no selection raises TeacherNotHasAnyChooseCourse before any
        // conversion is attempted.
        if (CourseID.SelectedValue == "")
        {
            throw new TeacherNotHasAnyChooseCourse();
        }
        int iCourseID = Convert.ToInt32(CourseID.SelectedValue);
        string strLoginName = lblLoginName.Text;
        string strRealName = lblRealName.Text;
        TeacherCourseLogic objTeacherCourseLogic = new TeacherCourseLogic();
        DataTable dt = objTeacherCourseLogic.getStudentListByCourseID(iCourseID, strLoginName, strRealName);

        // The whole matching table is loaded. totalRecords counts all of its rows, and
        // PageDataSourceProvider receives the table together with the page index and size.
        totalRecords = dt.Rows.Count;
        PageDataSourceProvider ds = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return ds.PageDataSource;
    }

    private IList QueryData_GP(int pageIndex, int pageSize, out int totalRecords)
    {
        if (CourseID.SelectedValue == "")
        {
            throw new TeacherNotHasAnyChooseCourse();
        }
        int iCourseID = Convert.ToInt32(CourseID.SelectedValue);
        string strLoginName = lblLoginName.Text;
        string strRealName = lblRealName.Text;
        TeacherCourseLogic objTeacherCourseLogic = new TeacherCourseLogic();
        DataTable dt = objTeacherCourseLogic.GetStudentListByCourseID_GP(iCourseID, strLoginName, strRealName, WebSession.Teacher.TeacherID);

        totalRecords = dt.Rows.Count;
        PageDataSourceProvider ds = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return ds.PageDataSource;
    }

    private void initPage()
    {
        Teacher = WebSession.Teacher;
        int iTeacherID = Teacher.TeacherID;
        UniversityLogic objUniversityLogic = new UniversityLogic();
        DataTable dataTable = objUniversityLogic.getUniversitysByTeacherID(iTeacherID);
        UniversityCode.DataSource = dataTable;
        UniversityCode.DataValueField = "UniversityCode";
        UniversityCode.DataTextField = "UniversityName";
        UniversityCode.DataBind();

        // After binding, a DropDownList reports its first item as selected, so courses load for
        // the first university. With no universities, this value is an empty string.
        string strUniversityCode = UniversityCode.SelectedValue;

        initCourseInfo(iTeacherID, strUniversityCode);
    }

    private void initCourseInfo(int iTeacherID, string strUniversityCode)
    {
        TeacherCourseLogic objTeacherCourseLogic = new TeacherCourseLogic();
        DataTable dt = objTeacherCourseLogic.GetCourseListByUniversityAndTeacherID(iTeacherID, strUniversityCode);
        CourseID.DataSource = dt;
        CourseID.DataValueField = "CourseID";
        CourseID.DataTextField = "CourseName";
        CourseID.DataBind();
    }

    protected void UniversityCode_SelectedIndexChanged(object sender, EventArgs e)
    {
        string strUniversityCode = UniversityCode.SelectedValue;
        initCourseInfo(Teacher.TeacherID, strUniversityCode);
    }
}
