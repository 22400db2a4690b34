/*
 * Sets up the shared chat plan editing control in add mode, records the signed-in administrator as
 * operator, and gives it the chat area URL pattern, whose {0} takes a plan ID.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Chat;
using TALRENIX.LMS.WebBase;

public partial class Admin_Chat_ChatPlanAdd : TALRENIX.LMS.WebBase.BasePage
{


    protected void Page_Load(object sender, EventArgs e)
    {
        CourseChatPlanEdit1.Operate = "add";
        CourseChatPlanEdit1.Operator = WebSession.Administrator.LoginName;
        CourseChatPlanEdit1.NextViewUrl = "~/Admin/Chat/ChatArea.aspx?ChatPlanID={0}";
    }
}
