/*
 * A user control that redirects to the forum as soon as it loads on its host page. The base
 * address comes from the BBSAccessURL app setting. The URL carries the login name, user type flag
 * (1 for students, 0 otherwise), source tag and an MD5 key, followed by the host request's query
 * string.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class BBS_Controls_JumpToBBS : System.Web.UI.UserControl
{
    private const string BBSURLForamt = "{0}?username={1}&usertype={3}&from={4}&key={5}&{2}";
    /// <summary>
    /// The key input is login name, user type, From and PassWord concatenated with no separator.
    /// Changing this order or any of those values changes the key.
    /// </summary>
    private const string KeyFormat = "{0}{1}{2}{3}";
    private const string From = "lms-portal.example";
    private const string PassWord = "<BBS_SHARED_KEY_COURSE>";

    /// <summary>
    /// Runs in the control's Load event. Response.Redirect ends the host page's response here, so
    /// the rest of that page does not render.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //要传递的参数
        string parameter = Request.RawUrl.Substring(Request.RawUrl.IndexOf('?') + 1);

        //跳转
        Response.Redirect(string.Format(BBSURLForamt,
                                        System.Configuration.ConfigurationManager.AppSettings["BBSAccessURL"],//论坛管理系统登陆地址
                                        WebSession.User.LoginName, //用户名
                                        parameter,//要传递的参数
                                        (WebSession.CurrentUserType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student) ? 1 : 0, //用户类型
                                        From,//来源
                                        SecurityUtility.MD5(string.Format(KeyFormat, WebSession.User.LoginName, (WebSession.CurrentUserType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student) ? 1 : 0, From, PassWord))//KEY
                                        ));//Redirect to the url
    }
}
