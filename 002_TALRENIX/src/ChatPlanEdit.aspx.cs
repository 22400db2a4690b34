/*
 * Opens the shared chat plan editing control in edit mode for the plan in the ChatPlanID query
 * value. It records the signed-in administrator as operator and sets the chat area as the next
 * page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class Admin_Chat_ChatPlanEdit : TALRENIX.LMS.WebBase.BasePage
{
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[] {
				RequestParameter.CreateDefaultRequestParameter("ChatPlanID",Request.QueryString["ChatPlanID"])
			};
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Convert.ToInt32 returns 0 when the value is missing and throws on non-numeric text.
        CourseChatPlanEdit1.ChatPlanID = Convert.ToInt32(Request.QueryString["ChatPlanID"]);
        CourseChatPlanEdit1.Operate = "edit";
        CourseChatPlanEdit1.Operator = WebSession.Administrator.LoginName;
        CourseChatPlanEdit1.NextViewUrl = "~/Admin/Chat/ChatArea.aspx?ChatPlanID={0}";
    }
}
