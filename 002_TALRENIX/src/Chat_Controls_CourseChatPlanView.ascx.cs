/*
 * Shows a read-only summary of one chat plan: its type, room and capacity, title, description,
 * recording flag, lead time, start time, duration and booked teachers. The host page sets
 * ChatPlanID, which is kept in ViewState. ChatPlanEntity loads the plan once per request and
 * caches it. The labels are filled in OnPreRender, after the host page's Page_Load has run.
 */
using System;
using System.Collections;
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
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.DataAccess;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.CMS;
using TALRENIX.LMS.BusinessEntities;

public partial class Chat_Controls_CourseChatPlanView : System.Web.UI.UserControl
{

    /// <summary>
    /// These logic objects are static, so every instance of this control shares them across
    /// requests.
    /// </summary>
    private static readonly Tb_e_ChatPlanLogic tb_e_ChatPlanLogic = new Tb_e_ChatPlanLogic();
    private static readonly Tb_b_ChatTypeLogic chatTypeLogic = new Tb_b_ChatTypeLogic();
    private static readonly Tb_e_ChatRoomLogic chatRoomLogic = new Tb_e_ChatRoomLogic();
    private static readonly Tb_r_ChatBookingLogic chatBookingLogic = new Tb_r_ChatBookingLogic();

    public int ChatPlanID
    {
        get
        {
            // Reading the id before the host page sets it throws instead of loading plan 0.
            if (this.ViewState["ChatPlanID"] == null) throw new ArgumentNullException("ChatPlanID");
            return (int)this.ViewState["ChatPlanID"];
        }
        set
        {
            this.ViewState["ChatPlanID"] = value;
        }
    }

    private Tb_e_ChatPlan entity = null;
    private Tb_e_ChatPlan ChatPlanEntity
    {
        get
        {
            // Caches the plan in the instance field so that the many property reads in OnPreRender
            // cost only one lookup per request.
            if (entity != null) return entity;
            entity = tb_e_ChatPlanLogic.GetById(ChatPlanID);
            return entity;
        }
    }

    /// <summary>
    /// PreRender runs after the host page's Page_Load has assigned ChatPlanID, so the id is
    /// available here.
    /// </summary>
    protected  override  void OnPreRender(EventArgs e)
	{
        base.OnPreRender(e);
        
        Tb_b_ChatTypeLogic b_ChatTypeLogic = new Tb_b_ChatTypeLogic();
        lblChatType.Text = b_ChatTypeLogic.GetById(ChatPlanEntity.ChatTypeCode).ChatTypeName;

        // This local entity is the chat room, not the cached plan field of the same name.
        Tb_e_ChatRoom entity = chatRoomLogic.GetById(ChatPlanEntity.ChatRoomCode);
        lblChatRoom.Text = entity.ChatRoomName;
        lblMaxNum.Text = entity.Capacity.ToString();
        lblChatTitle.Text = HttpUtility.HtmlEncode(ChatPlanEntity.ChatTitle);
        // Encodes the description first and then turns CRLF into <br/>, so the inserted tags are
        // not themselves escaped.
        lblChatDescription.Text = HttpUtility.HtmlEncode(ChatPlanEntity.ChatDescription).Replace("\r\n", "<br/>");
        // Only the value 1 counts as recording; any other value shows 否.
        if (ChatPlanEntity.IsRecording == 1)
        {
            lblRadioIsRecording.Text = "是";
        }
        else
        {
            lblRadioIsRecording.Text = "否";
        }
        lblMinutes.Text = ChatPlanEntity.PreMinutes.ToString();
        lblBeginDate.Text = ChatPlanEntity.BeginTime.ToString("yyyy-MM-dd HH:mm");
        lblChatSpan.Text = ChatPlanEntity.ChatSpan.ToString();

        // Both keys are read directly; a dictionary without them throws KeyNotFoundException.
        IDictionary<string, string> dic = chatBookingLogic.GetBookedTeacherInfoDictionary(ChatPlanEntity.ChatPlanID);
        lblTeacher.Text = dic["masterTeacherRealName"];
        lblOtherTeachers.Text = dic["otherTeacherRealNames"];
	}	

}
