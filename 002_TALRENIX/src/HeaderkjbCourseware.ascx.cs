/*
 * Courseware header user control that, on first load only, sets the digital-library link's
 * NavigateUrl. It formats WebUtility.DigitalLibrary with the session user's login name as argument
 * 0 and an empty string as argument 1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.WebBase;

public class Ascx_HeaderkjbCourseware : System.Web.UI.UserControl
{
    protected Ascx_LogokjbCourseware LogokjbCourseware1;
    protected HyperLink HyperLink1;
    protected HyperLink hlDigitalLibrary;
    protected HyperLink HyperLink4;
    protected HyperLink HyperLink3;
    protected HyperLink HyperLink2;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
           TALRENIX.LMS.BusinessEntities.User.UserInfo User =WebSession.User;
           hlDigitalLibrary.NavigateUrl = string.Format(WebUtility.DigitalLibrary, User.LoginName, "");
        }

    }
}
