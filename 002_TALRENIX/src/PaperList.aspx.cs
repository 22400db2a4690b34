/*
 * Shows a teacher's paper list page and sends the user back where they came from. The first load
 * records the referring URL in view state and checks that the current user is a teacher. The back
 * button redirects to the recorded URL, or to the exercise home page when none was recorded.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using OEMSEWebBase;

using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;
using WebUtil = OEMSEWebBase.WebUtil;

public partial class Teacher_PaperList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.UrlReferrer != null && Request.UrlReferrer.AbsolutePath != null && Request.UrlReferrer.AbsolutePath != "")
            {
                // AbsoluteUri keeps the query string, so going back reopens the exact previous
                // page.
                ViewState["BackUrl"] = Request.UrlReferrer.AbsoluteUri;
            }

            #region 权限控制

            if (WebSession.CurrentUserType != UserTypeEnum.Teacher)//如果不是老师都无权限访问此页。
            {
                WebUtil.ShowMessagePage("您没有权限访问该页面!");
            }

            #endregion
        }
    }
    protected void btn_Back_Click(object sender, EventArgs e)
    {
        string backUrl = (ViewState["BackUrl"]) == null ? "~/SOLRARIXExercise/Teacher/Default.aspx" : (ViewState["BackUrl"]).ToString();
        Response.Redirect(backUrl);

    }
}
