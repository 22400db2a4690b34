/*
 * Shows one chat plan through the view control, choosing it by the ChatPlanID query value, which
 * is also declared as a request argument to the base page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class Admin_Chat_ChatPlanView : TALRENIX.LMS.WebBase.BasePage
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
        // A missing ChatPlanID gives 0, and non-numeric text throws.
        CourseChatPlanView1.ChatPlanID = Convert.ToInt32(Request.QueryString["ChatPlanID"]);
    }
}
