/*
 * Default master page open to any logged-in user type. For teachers it prefixes the page title
 * with a fixed Chinese label. For a student whose university code equals a fixed literal it loads
 * the hotline text from DaGonghotLine, except for anonymous inquiry logins.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.DataAccess;

public class MasterPages_MPageDefault : System.Web.UI.MasterPage
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected Open.Foundation.Controls.SitePath SitePath1;
    protected Ascx_Hoteline Hoteline1;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected Ascx_MasterPageFooter MasterPageFooter1;

    protected void Page_Init(object sender, EventArgs e)
    {
        // All user types pass this check as long as someone is logged in.
        SecurityUtility.RequireLoggedin(UserTypeCheckEnum.All);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
       if (WebSession.CurrentUserType == UserTypeEnum.Teacher)
       {
           // Prepends to the content page's own title, e.g. a title "Homework" becomes the label,
           // a dash and "Homework".
           this.Page.Title = "教师管理平台-" + this.Page.Title;
       }

       UserInfo user = WebSession.User;
       // Login names starting with InquiryUnknow: are anonymous questionnaire users, and the
       // student school info is not read for them.
       if (user.UserType == UserTypeEnum.Student && !user.LoginName.StartsWith("InquiryUnknow:"))
       {
           StudentSchoolInfo CurrentStudent = WebSession.StudentSchoolInfomation;
           if (CurrentStudent.UniversityCode == "10048")
           {
               Hoteline1.TelphoneText = ConfigurationManager.AppSettings["DaGonghotLine"].ToString();
           }
       }
      
    }
}
