/*
 * Lists the open courses of one course class, named by the CourseClassCode and CourseClassName
 * query parameters. On the first request Page_Load stores both values and shows the HTML-encoded
 * name. GetCourseList then binds the class's courses to gwCourseWare. Without CourseClassCode,
 * Page_Load goes to the message page. getTitle shortens long text using the CourseRemarkLength
 * setting.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
using TALRENIX.LMS.BusinessEntities.OpenCourse;
using TALRENIX.LMS.WebBase;


public partial class StudentCenter_p_learning_OpenCourseList : System.Web.UI.Page
{
    protected string strCourseClassName = string.Empty;
    protected string strCourseClassCode = string.Empty;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            if (Request.QueryString["CourseClassCode"] != null)
            {
                try
                {
                    strCourseClassCode = Request.QueryString["CourseClassCode"];
                    strCourseClassName = Server.UrlDecode(Request.QueryString["CourseClassName"]);
                    lblCourseClassName.Text = Server.HtmlEncode(strCourseClassName);

                   
                }
                catch (Exception ex)
                {
                    GotoError("参数类型错误：" + ex.Message);
                }
              
                GetCourseList(Convert.ToInt32(ViewState["CourseID"]));
            }
            else
            {
                GotoError("参数错误：请提供页面参数[课程编号]");
            }
        }
    }

    private void GetCourseList(int iCourseID)
    {
        OpenCourseLogic oOpenCourseLogic = new OpenCourseLogic();
        // The course list comes from the class code stored by Page_Load, so this must run after
        // that assignment.
        DataTable dt = oOpenCourseLogic.GetOpenCourseListByOpenCourseClassCode(strCourseClassCode);

        gwCourseWare.DataSource = dt;
        gwCourseWare.DataBind();
    }

    private void GotoError(string strMsg)
    {
        WebUtility.ShowMessagePage(strMsg);
    }



    public string getTitle(string MainHead)
    {
        string MainHead_cut = MainHead;

        // Length is doubled before comparing with CourseRemarkLength. For example, with a setting
        // of 40, a 25-character title (50) is passed to BasePage.MutiSubString with 40 and gets
        // "..." appended, while a 20-character title (40) is returned whole. A missing setting
        // makes int.Parse throw.
        if (MainHead.Length * 2 > int.Parse(System.Configuration.ConfigurationManager.AppSettings["CourseRemarkLength"]))
        {
            MainHead_cut = BasePage.MutiSubString(MainHead, int.Parse(System.Configuration.ConfigurationManager.AppSettings["CourseRemarkLength"])) + "...";

        }
        return MainHead_cut;
    }
}
