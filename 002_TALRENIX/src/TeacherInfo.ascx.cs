/*
 * Shows the signed-in user's real name and unread message count on the first request, and offers a
 * logout link. Both values come from WebSession.User and are loaded once. Postbacks leave the
 * labels as they were.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Message;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_Controls_TeacherInfo : System.Web.UI.UserControl
{
    /// <summary>
    /// 页面加载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            TALRENIX.LMS.BusinessEntities.User.UserInfo teacher = WebSession.User;
            lblRealName.Text = teacher.RealName;

            //未读消息
            TALRENIX.LMS.BusinessLogic.Message.WebSiteMessageLogic logic = new TALRENIX.LMS.BusinessLogic.Message.WebSiteMessageLogic();
            // The count is looked up by the session user's UserID and shown as a number. It is
            // refreshed only when the page is loaded again without a postback.
            lblMessage.Text = logic.GetUserUnReadMessageCount(teacher.UserID).ToString();
        }
    }

    /// <summary>
    /// 退出
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void LinkButtonLogout_Click(object sender, EventArgs e)
    {
        // The whole sign-out and the move back to the login page are handed to
        // SecurityUtility.LogoutToLogin.
        TALRENIX.LMS.WebBase.SecurityUtility.LogoutToLogin();
    }




}
