/*
 * Hosts the chat plan view control and passes it the ChatPlanID from the query string. A missing
 * id becomes 0, and non-numeric text throws FormatException.
 */
using System;
using TALRENIX.LMS.WebBase;

public partial class Chat_CourseChatPlanView : BasePage
{
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            RequestParameter[] parameters = new RequestParameter[1];
            // Declares ChatPlanID as this page's request parameter for the BasePage machinery.
            parameters[0] = RequestParameter.CreateDefaultRequestParameter("ChatPlanID", Request.QueryString["ChatPlanID"]);
            return parameters;
        }
    }
	protected void Page_Load(object sender, EventArgs e)
	{
        CourseChatPlanView1.ChatPlanID = Convert.ToInt32(Request.QueryString["ChatPlanID"]);
	}
}
