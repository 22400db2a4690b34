/*
 * Sends the signed-in user on to the BBS address taken from the BBSAccessURL setting. The redirect
 * carries the login name, a user type of 1 for students and 0 for all other types, a fixed source
 * marker, an MD5 key and the page's original query string. The key is the MD5 of the login name,
 * user type, source marker and shared password joined with no separators, in that order.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.User;


/// <summary>
/// 用于跳转到课程BBS的URL中的查询字符串组成，各参数依次为
/// 跳转地址
/// 用户名
/// 其余地址栏上原有参数
/// 用户类型（1：学生，0：教学老师）
/// 来源（来源系统）
/// 验证关键字
/// </summary>
public partial class StudentCenter_BBS_JumpToBBS : System.Web.UI.Page
{
    /// <summary>
    /// 指定BBS的URL的格式，其中：
    /// {0}	传入的BBS服务器的URL
    /// {1}	用户登录名
    /// {2}	地址栏上原有参数
    /// {3}	用户类型
    /// {4}	来源标记
    /// {5}	来源验证串
    /// </summary>
    private const string BBSURLForamt = "{0}?username={1}&usertype={3}&from={4}&key={5}&{2}";

    /// <summary>
    /// 指定CheckStr的格式，当中{0}表示用户名，{1}表示用户类型，{2}表示来源标记，{3}表示验证密码（验证密钥）
    /// </summary>
    private const string KeyFormat = "{0}{1}{2}{3}";

    /// <summary>
    /// 用于验证的来源
    /// </summary>
    private const string From = "portal.provider.example";

    /// <summary>
    /// 验证的密码
    /// </summary>
    private const string PassWord = "BBS_SHARED_KEY_PLACEHOLDER";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Takes everything after the first "?". For "/x/JumpToBBS.aspx?a=1&b=2" this gives
        // "a=1&b=2". With no "?", IndexOf returns -1, Substring(0) returns the whole RawUrl, and
        // that whole URL is appended to the redirect.
        string OriginalQueryString = Request.RawUrl.Substring(Request.RawUrl.IndexOf("?") + 1);
        // The user type value is computed twice, once for the URL and once for the key, so both
        // always agree. Passing true ends the response right after the redirect.
        Response.Redirect(string.Format(BBSURLForamt,
                new object[] { System.Configuration.ConfigurationManager.AppSettings["BBSAccessURL"], WebSession.User.LoginName, OriginalQueryString, WebSession.CurrentUserType == UserTypeEnum.Student ? 1 : 0, From, SecurityUtility.MD5(string.Format(KeyFormat, new object[] { WebSession.User.LoginName, WebSession.CurrentUserType == UserTypeEnum.Student ? 1 : 0, From, PassWord })) }), true);
    }
}
