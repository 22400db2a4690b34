/*
 * Shows one chat plan read-only. The host sets ChatPlanID, and at pre-render the plan is loaded
 * once. Its fields, its chat type and room names, the room capacity and the booked teachers are
 * then written to labels.
 */
using System;
using System.Web.UI;
using TALRENIX.LMS.BusinessLogic.Chat;
using TALRENIX.LMS.BusinessEntities.Chat;
using System.Collections.Generic;
public partial class Admin_Chat_Controls_CourseChatPlanView : System.Web.UI.UserControl
{
    #region 数据访问层
    private static readonly Tb_e_ChatPlanLogic tb_e_ChatPlanLogic = new Tb_e_ChatPlanLogic();
    private static readonly Tb_b_ChatTypeLogic chatTypeLogic = new Tb_b_ChatTypeLogic();
    private static readonly Tb_e_ChatRoomLogic chatRoomLogic = new Tb_e_ChatRoomLogic();
    private static readonly Tb_r_ChatBookingLogic chatBookingLogic = new Tb_r_ChatBookingLogic();
    #endregion
    #region 字段属性
    /// <summary>
    /// Must be set before pre-render; reading it unset throws ArgumentNullException rather than
    /// returning a default.
    /// </summary>
    public int ChatPlanID
    {
        get
        {
            if (ViewState["ChatPlanID"] == null)
                throw new ArgumentNullException("ChatPlanID");
            else
                return (int)ViewState["ChatPlanID"];
        }
        set { ViewState["ChatPlanID"] = value; }
    }
    private Tb_e_ChatPlan entity = null;
    /// <summary>
    /// Loads the plan on first access and caches it in the field, so the many reads during
    /// pre-render call the logic layer once.
    /// </summary>
    private Tb_e_ChatPlan ChatPlanEntity
    {
        get
        {
            if (entity != null) return entity;
            entity = tb_e_ChatPlanLogic.GetById(ChatPlanID);
            return entity;
        }
    }
    #endregion
    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);

        Tb_b_ChatTypeLogic chatTypeLogic = new Tb_b_ChatTypeLogic();
        lblChatType.Text  = chatTypeLogic.GetById(ChatPlanEntity.ChatTypeCode).ChatTypeName;
        Tb_e_ChatRoom chatRoom = chatRoomLogic.GetById(ChatPlanEntity.ChatRoomCode);
        lblChatRoom.Text = chatRoom.ChatRoomName;
        // The capacity shown is the room's, not a figure stored on the plan.
        lblMaxNum.Text =chatRoom.Capacity.ToString();
        lblChatTitle.Text = Server.HtmlEncode(ChatPlanEntity.ChatTitle);
        // Encoding happens before CRLF is replaced, so the inserted <br/> tags stay as markup
        // while user text stays encoded.
        lblChatDescription.Text = Server.HtmlEncode(ChatPlanEntity.ChatDescription).Replace("\r\n","<br/>");
        // Any value other than 1 shows 否.
        if (ChatPlanEntity.IsRecording == 1)
        {
            lblRadioIsRecording.Text = "是";
        }
        else
        {
            lblRadioIsRecording.Text = "否";
        }
        lblMinutes.Text = ChatPlanEntity.PreMinutes.ToString();
        lblBeginDate.Text = ChatPlanEntity.BeginTime.ToString("yyyy-MM-dd HH:mm").ToString();
        lblChatSpan.Text = ChatPlanEntity.ChatSpan.ToString();
        // Only the name keys are read here; the same dictionary also carries the login-name and ID
        // keys that the edit control reads.
        IDictionary<string, string> teacherDic = chatBookingLogic.GetBookedTeacherInfoDictionary(ChatPlanEntity.ChatPlanID);
        lblTeacher.Text = teacherDic["masterTeacherRealName"];
        lblOtherTeachers.Text = teacherDic["otherTeacherRealNames"];
    }
}
