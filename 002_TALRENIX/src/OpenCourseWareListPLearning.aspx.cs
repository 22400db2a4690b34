/*
 * Lists the courseware of one course, named by the CourseID query parameter, and records the
 * visit. On the first request Page_Load shows the course name and keeps the URL-encoded class name
 * in strCourseClassName. It then adds a click record for the current student and binds the
 * courseware table. A zero or missing CourseID sends the user to the message page instead.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
using TALRENIX.LMS.BusinessEntities.OpenCourse;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_p_learning_OpenCourseWareListPLearning : System.Web.UI.Page
{
    protected string strCourseClassName = string.Empty;

    protected int iCourseID
    {
        // A missing or empty value reads as 0, which Page_Load treats as absent; a non-numeric
        // value makes int.Parse throw FormatException whenever the property is read.
        get { return string.IsNullOrEmpty(Request.QueryString["CourseID"]) ? 0 : int.Parse(Request.QueryString["CourseID"]); }
        
    }

    private string strColumnCode
    {
        get { return ViewState["ColumnCode"].ToString(); }
        set { ViewState["ColumnCode"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            if (iCourseID != 0)
            {
                try
                {
                    Tb_e_CourseLogic oTb_e_CourseLogic = new Tb_e_CourseLogic();
                    lblCourseName.Text = oTb_e_CourseLogic.GetCourseNameByCourseID(iCourseID);
                    strCourseClassName = Server.UrlEncode(Request.QueryString["CourseClassName"]);
                }
                catch (Exception ex)
                {
                    GotoError("参数类型错误：" + ex.Message);
                }

                // Every non-postback load adds one click row, so reloading the page records
                // another visit.
                SetCourseClick(iCourseID);

                GetCourseWareList(iCourseID);
            }
            else
            {
                GotoError("参数错误：请提供页面参数[课程编号]");
            }
        }
    }
    /// <summary>
    /// Stamps the click with the session student's ID and the current local time before saving it.
    /// </summary>
    private void SetCourseClick(int iCourseID)
    {
        StudentCourseClick studentCourseClick = new StudentCourseClick();
        studentCourseClick.CourseID = iCourseID;
        studentCourseClick.StudentID = WebSession.Student.StudentID;
        studentCourseClick.CreateTime = DateTime.Now;
        StudentCourseClickLogic StudentCourseClickLogic =new StudentCourseClickLogic();
        StudentCourseClickLogic.Add(studentCourseClick);
    }

    private void GetCourseWareList(int iCourseID)
    {
        StudentCourseClickLogic courseClickLogic = new StudentCourseClickLogic();
        DataTable dt = courseClickLogic.getCoursewareInfoForStudent(iCourseID);

        gwCourseWare.DataSource = dt;
        gwCourseWare.DataBind();
    }

    private void GotoError(string strMsg)
    {
        WebUtility.ShowMessagePage(strMsg);
    }
}
