/*
 * Lists the open courses of one course class. On first load it requires CourseClassCode, keeps the
 * code and the decoded class name in view state, shows the name HTML-encoded and binds the class's
 * courses to the grid. A missing code, or an exception while reading the parameters, goes to the
 * message page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
using System.Data;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_CourseWare_OpenCourseList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["CourseClassCode"] != null)
            {
                try
                {
                    ViewState["CourseClassCode"] = Request.QueryString["CourseClassCode"];
                    ViewState["CourseClassName"] = Server.UrlDecode(Request.QueryString["CourseClassName"]);
                    lblCourseClassName.Text = HttpUtility.HtmlEncode(ViewState["CourseClassName"].ToString());                      
                }
                catch (Exception er)
                {
                    GotoError("参数类型错误：" + er.Message);
                }
                GetCourseList(Convert.ToInt32(ViewState["CourseID"]));
            }
            else
            {
                GotoError("参数错误：请提供页面参数[课程编号]");
            }
        }
    }

    #region 加载课程
    /// <summary>
    /// 加载课程,根据CourseClassCode
    /// </summary>
    private void GetCourseList(int iCourseID)
    {
        OpenCourseLogic openCourseObj = new OpenCourseLogic();

        // The lookup uses the class code that Page_Load stored in view state, so that value must
        // be set before this runs.
        DataTable dt = openCourseObj.GetOpenCourseListByOpenCourseClassCode(ViewState["CourseClassCode"].ToString());
        gwCourseWare.DataSource = dt;
        gwCourseWare.DataBind();

    }
    #endregion

    private void GotoError(string strMsg)
    {
        WebUtility.ShowMessagePage(strMsg);
    }
}
