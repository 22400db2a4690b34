/*
 * Lets the signed-in user enter a chat session. The host page sets ChatPlanID, and Page_Load
 * checks the plan's status, the time window and the user's booking. On success it marks the
 * booking as entered, saves it and hands the user to GalvalixProvider. Otherwise it builds a
 * reason message. Either way JsUtility.MessageBoxAndClose is called last with msg.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Chat;
using TALRENIX.LMS.BusinessEntities.Chat;

public partial class Chat_Controls_EnterChat : System.Web.UI.UserControl
{
    public int ChatPlanID
    {
        get
        {
            if (this.ViewState["ChatPlanID"] == null) throw new ArgumentNullException("ChatPlanID");
            return (int)this.ViewState["ChatPlanID"];
        }
        set
        {
            this.ViewState["ChatPlanID"] = value;
        }
    }
	/// <summary>
	/// Runs after the host page's Page_Load, which sets ChatPlanID, so the getter does not throw.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
        string msg = "";
        Tb_e_ChatPlanLogic tb_e_ChatPlanLogic = new Tb_e_ChatPlanLogic();
        Tb_e_ChatPlan entity = tb_e_ChatPlanLogic.GetById(ChatPlanID);
        if (entity.Status == 1)
        {
            DateTime dt = DateTime.Now;
            // The window includes both ends; for example, a start of 14:00 with ChatSpan 45 admits
            // entry from 14:00 through 14:45.
            if (entity.BeginTime <= dt && entity.BeginTime.AddMinutes(entity.ChatSpan) >= dt)
            {
                Tb_r_ChatBookingLogic chatBookingLogic = new Tb_r_ChatBookingLogic();
                Tb_r_ChatBooking chatBooking = chatBookingLogic.GetById(ChatPlanID,WebSession.User.UserID);
                if (chatBooking != null)
                {
                    // The booking is flagged and saved before the hand-off to GalvalixProvider.
                    chatBooking.IsEnter = 1;
                    chatBookingLogic.Save(chatBooking);
                    GalvalixProvider.EnterGalvalix(entity, WebSession.User.UserID, 
                        WebSession.User.RealName, chatBooking.UserType);
                }
                else
                {
                    // Without a booking for this plan and user, entry is refused even inside the
                    // time window.
                    msg = "没有预约！";
                }
            }
            else
            {
                msg = string.Format("{0}的时间是{1}，{2}分钟！", entity.ChatTitle, entity.BeginTime, entity.ChatSpan);
            }
        }
        else
        {
            msg = string.Format("{0}未开放！", entity.ChatTitle);
        }
        // Reached on every path; msg stays empty only on the success path.
        JsUtility.MessageBoxAndClose(msg, this.Page);
	}

}
