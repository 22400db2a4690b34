/*
 * User-control header that, on a first load only (not on postback), points the digital-library
 * link at WebUtility.DigitalLibrary. The URL is formatted with the session user's login name as
 * argument 0 and an empty string as argument 1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Teaching;

public class Ascx_HeaderOpenUser : System.Web.UI.UserControl
{
    protected Ascx_LogoELStudent LogoELStudent1;
    protected HyperLink hlDigitalLibrary;
    protected string strUserName = "";
    protected void Page_Load(object sender, EventArgs e)
    {
         if (!this.IsPostBack)
         {
             TALRENIX.LMS.BusinessEntities.User.UserInfo User =WebSession.User;
             hlDigitalLibrary.NavigateUrl = string.Format(WebUtility.DigitalLibrary, User.LoginName, "");
             
         }
       
       
    }
}
