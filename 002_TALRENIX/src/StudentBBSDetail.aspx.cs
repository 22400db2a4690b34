/*
 * Lets the signed-in teacher filter the detailed student BBS rows from
 * BehaviorLogic.GetStudentBBSDetail, by university, course, date range and user name, page through
 * them in a grid and export them to Excel. initPage stores the session teacher and its ID in view
 * state on the first request, then fills the university list and, from its selection, the course
 * list. initParm reads the filter controls into a Hashtable that both the paged QueryData and the
 * export handler hand to GetStudentBBSDetail. GetUniversityNameByCode turns a university code into
 * its name through UniversityLogic.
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
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Behavior;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_behavior_StudentBBSDetail : System.Web.UI.Page
{
    /// <summary>
    /// Lives in view state, so TeacherBaseInfo must be serializable; it is null until initPage runs
    /// on the first request.
    /// </summary>
    private TeacherBaseInfo Teacher
    {
        set { this.ViewState["Teacher"] = value; }
        get { return (TeacherBaseInfo)this.ViewState["Teacher"]; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Called on every request so the pager stays tied to the grid and QueryData on postbacks
        // as well.
        PageSet1.pageInit(gw_Studenthomework, new DataSourceDelegate(QueryData));

        if (!IsPostBack)
        {
            initPage();
        }
    }

    private void initPage()
    {
        Teacher = WebSession.Teacher;
        int iTeacherID = Teacher.TeacherID;
        // initParm casts this entry straight to int, so it must be set here before any query or
        // export.
        ViewState["TeacherID"] = iTeacherID;

        //初始化 院校 课程
        UniversityLogic cService = new UniversityLogic();
        DataTable dt = cService.getUniversitysByTeacherID(iTeacherID);

        ddlUniversityCode.DataSource = dt;
        ddlUniversityCode.DataValueField = "UniversityCode";
        ddlUniversityCode.DataTextField = "UniversityName";
        ddlUniversityCode.DataBind();

        // With no universities bound this is an empty string, which initCourseInfo handles by
        // clearing the course list.
        string strUniversityCode = ddlUniversityCode.SelectedValue;
        initCourseInfo(iTeacherID, strUniversityCode);
        // A browser-side attribute only; posted text is still parsed by Convert.ToDateTime.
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
            TeacherCourseLogic cService = new TeacherCourseLogic();
            DataTable dt = cService.GetCourseListByUniversityAndTeacherID(iTeacherID, strUniversityCode);

            ddlCourseID.DataSource = dt;
            ddlCourseID.DataValueField = "CourseID";
            ddlCourseID.DataTextField = "CourseName";
            ddlCourseID.DataBind();
        }

        // Added in both branches, so value 0 is always present for int.Parse in initParm.
        ddlCourseID.Items.Insert(0, new ListItem("全部", "0"));
    }

    protected void UniversityCode_SelectedIndexChanged(object sender, EventArgs e)
    {
        string strUniversityCode = ddlUniversityCode.SelectedValue;
        initCourseInfo(Teacher.TeacherID, strUniversityCode);
    }


    private System.Collections.IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
      Hashtable ht =  initParm();
      BehaviorLogic cService = new BehaviorLogic();
      // The whole result is loaded; totalRecords counts every row, and PageDataSourceProvider
      // builds only the page at pageIndex and pageSize from it.
      DataTable dt = cService.GetStudentBBSDetail(ht).Tables[0];
      totalRecords = dt.Rows.Count;
      PageDataSourceProvider ds = new PageDataSourceProvider(dt, pageIndex, pageSize);
      return ds.PageDataSource;
    }

    private Hashtable initParm()
    {

        string UniversityCode = ddlUniversityCode.SelectedValue;
        int CourseID = int.Parse(ddlCourseID.SelectedValue);
        int TeacherID = (int)ViewState["TeacherID"];
        DateTime BeginTime;
        if( BeginDate.Text=="")
        {
            // No start date means a fixed early lower bound.
            BeginTime = Convert.ToDateTime("1900-01-01");
        }else
        {
            BeginTime =  Convert.ToDateTime(BeginDate.Text);
        }

        DateTime EndTime;
        if( EndDate.Text=="")
        {
            // Both branches move the end to the following midnight, so an end date of day D covers
            // all of D; an empty box covers through today.
            EndTime = System.DateTime.Today.AddDays(1);
           
        }else
        {
            EndTime = Convert.ToDateTime(EndDate.Text).AddDays(1);
        }

        Hashtable ht = new Hashtable();
        ht.Add("UniversityCode", UniversityCode);
        ht.Add("CourseID", CourseID );
        ht.Add("BeginTime", BeginTime);
        ht.Add("EndTime", EndTime);
        // Sent untrimmed, exactly as typed.
        ht.Add("UserName", Username.Text);
        ht.Add("TeacherID", TeacherID);

       return ht;
    }


    public override void VerifyRenderingInServerForm(System.Web.UI.Control control)
    {
        // The check is skipped for every control of the grid's runtime type; all others go to the
        // base check.
        if (!control.GetType().Equals(gw_Studenthomework.GetType()))
        {
            base.VerifyRenderingInServerForm(control);
        }
    }


    protected void btnQuery_Click(object sender, EventArgs e)
    {
        // The re-query runs through PageSet1, which calls QueryData via the delegate set in
        // Page_Load.
        PageSet1.QueryChange();
    }

    protected void btnOutput_Click(object sender, EventArgs e)
    {
        Hashtable ht = initParm();
        BehaviorLogic cService = new BehaviorLogic();
        // Exports all matching rows, not just the visible page, under the file name
        // StudentBBS.xls.
        DataTable dt = cService.GetStudentBBSDetail(ht).Tables[0];
        
        gw_Export.DataSource = dt;
        gw_Export.DataBind();

        WebUtility.ExportToExcel("StudentBBS.xls", gw_Export);
    }

    protected string GetUniversityNameByCode(string universitycode)
    {
        // A new UniversityLogic is built per call, so calling this once per row means one lookup
        // per row.
        UniversityLogic uService = new UniversityLogic();
        return uService.GetNameByCode(universitycode);
    }

}
