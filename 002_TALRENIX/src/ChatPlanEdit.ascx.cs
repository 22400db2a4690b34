/*
 * Runs a two-step wizard, switched by a MultiView, that creates or edits a chat plan: step one
 * holds the plan details, step two the teachers and notices. On the first request Page_Load fills
 * step one's lists and fields, then step two's teacher boxes and default SMS and email text. Step
 * two's read-only boxes and picker links are set up on every request. Teacher IDs travel in plain
 * form fields read through Request.Form; they are kept in view state between steps and written
 * back by startup script. Finishing copies the controls into ChatPlanEntity, saves it with the
 * teacher IDs and messages, then alerts and closes, redirects or stays.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Chat;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Chat.Exceptions;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.Teacher;
using TALRENIX.LMS.BusinessEntities.Chat;
using System.Collections.Generic;

public partial class Admin_Chat_Controls_ChatPlanEdit : System.Web.UI.UserControl
{

    #region 数据访问层
    private static readonly Tb_e_ChatPlanLogic tb_e_ChatPlanLogic = new Tb_e_ChatPlanLogic();
    private static readonly Tb_b_ChatTypeLogic chatTypeLogic = new Tb_b_ChatTypeLogic();
    private static readonly Tb_e_ChatRoomLogic chatRoomLogic = new Tb_e_ChatRoomLogic();
    private static readonly Tb_r_ChatBookingLogic chatBookingLogic = new Tb_r_ChatBookingLogic();
    private static readonly TeacherCourseLogic teacherCourseLogic = new TeacherCourseLogic();
    private static readonly TeacherLogic teacherLogic = new TeacherLogic();
    #endregion

    #region 字段属性

    /// <summary>
    /// Per-request cache behind ChatPlanEntity; it is not kept in view state, so each postback
    /// builds it again.
    /// </summary>
    private Tb_e_ChatPlan entity;//用于保存交流计划实体的变量
    /// <summary>
    /// Operate is compared case-sensitively; a value other than "add" or "edit" makes both flags
    /// false.
    /// </summary>
    private bool IsAddMode { get { return Operate == "add"; } }//是否是新增模式
    private bool IsUpdateMode { get { return Operate == "edit"; } }//是否是编辑模式
    /// <summary>
    /// In add mode it builds a new plan: creator, sender and updater are set to Operator, all three
    /// times share one DateTime.Now, booking is on, and the counters and status are zero. In edit
    /// mode it loads the saved plan, throws if Operator is not its creator, and stamps UpdateMan
    /// and UpdateTime. The first access fixes the result for the rest of the request.
    /// </summary>
    private Tb_e_ChatPlan ChatPlanEntity
    {
        get
        {
            if (entity != null)
                return entity;

            if (IsAddMode)//如果是新增模式，返回一个新建实例
            {
                entity = new Tb_e_ChatPlan();

                entity.CreateMan = Operator;
                entity.CreateTime = DateTime.Now;
                entity.IsBooking = 1;
                entity.PreJoinTime = 0;
                entity.SendMan = Operator;
                entity.SendTime = entity.CreateTime;
                entity.CycleDays = 0;
                entity.NoticeForCancle = 0;
                entity.NoticeForCreate = 0;
                entity.NotJoinTime = 0;
                entity.Status = 0;
                entity.UpdateMan = Operator;
                entity.UpdateTime = entity.CreateTime;
            }
            else//否则返回对应的实例
            {
                entity = tb_e_ChatPlanLogic.GetById(ChatPlanID);
                if (entity.CreateMan != Operator)
                {
                    throw new Exception("非交流计划的创建者，修改操作被禁止！");
                }
                entity.UpdateMan = Operator;
                entity.UpdateTime = DateTime.Now;
            }
            return entity;
        }
    }
    /// <summary>
    /// Required; every mode check reads it, and reading it before the host sets it throws
    /// ArgumentNullException.
    /// </summary>
    public string Operate
    {
        get
        {
            if (ViewState["Operate"] == null)
                throw new ArgumentNullException("Operate");
            else
                return (string)ViewState["Operate"];
        }
        set 
        {
            ViewState["Operate"] = value;
        }
    }
    /// <summary>
    /// In edit mode a missing ID throws. In add mode the getter overwrites the stored value with 0
    /// on each read, so a new plan reports ID 0.
    /// </summary>
    public int ChatPlanID
    {
        get
        {
            if (ViewState["ChatPlanID"] == null && Operate == "edit")
                throw new ArgumentNullException("ChatPlanID");
            else
                if (Operate == "add") ViewState["ChatPlanID"] = 0;
            return (int)ViewState["ChatPlanID"]; 
        }
        set { ViewState["ChatPlanID"] = value; }
    }
    /// <summary>
    /// Defaults to 0 when never set.
    /// </summary>
    public int DefaultCourseID
    {
        get
        {
            if (ViewState["DefaultCourseID"] == null)
            {
                ViewState["DefaultCourseID"] = 0;
            }
            return (int)ViewState["DefaultCourseID"];
        }
        set { ViewState["DefaultCourseID"] = value; }
    }
    /// <summary>
    /// Login name stamped on the plan as creator and updater, and checked against the creator in
    /// edit mode; it must be set before ChatPlanEntity is read.
    /// </summary>
    public string Operator
    {
        get
        {
            if (ViewState["Operator"] == null)
                throw new ArgumentNullException("Operator");
            else
                return (string)ViewState["Operator"];
        }
        set { ViewState["Operator"] = value; }
    }
    public string PreViewUrl
    {
        get
        {
            if (ViewState["PreViewUrl"] == null)
            {
                ViewState["PreViewUrl"] = "";
            }
            return (string)ViewState["PreViewUrl"];
        }
        set { ViewState["PreViewUrl"] = value; }
    }
    /// <summary>
    /// Defaults to the current raw URL, and every "~" is replaced with the application path.
    /// ComplatedRedirect formats the result with the plan ID, so "~/Chat/View.aspx?id={0}" with
    /// plan 42 becomes the application path followed by "/Chat/View.aspx?id=42".
    /// </summary>
    public string NextViewUrl
    {
        get
        {
            if (ViewState["NextViewUrl"] == null)
            {
                ViewState["NextViewUrl"] = Request.RawUrl;
            }
            return ((string)ViewState["NextViewUrl"]).Replace("~", WebUtility.AppPath); ;
        }
        set { ViewState["NextViewUrl"] = value; }
    }
    /// <summary>
    /// When true, success closes the pop-up window instead of redirecting; defaults to false.
    /// </summary>
    public bool CloseView
    {
        get
        {
            if (ViewState["CloseView"] == null)
            {
                ViewState["CloseView"] = false;
            }
            return (bool)ViewState["CloseView"];
        }
        set { ViewState["CloseView"] = value; }
    }
    #endregion
    #region 页面事件处理

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);

    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Adds the date picker and shared script files from the application path; a repeated key
        // is registered only once.
        ScriptManager.RegisterClientScriptInclude(this, GetType(), "WdatePicker", string.Format("{0}/DateControl/WdatePicker.js", WebUtility.AppPath));
        ScriptManager.RegisterClientScriptInclude(this, GetType(), "JSFunction", string.Format("{0}/JScript/JSFunction.js", WebUtility.AppPath));
        Tb_e_ChatPlan plan = null;
        // Step one is filled only on the first request; on postbacks the controls keep the user's
        // input from view state and posted data.
        if (!Page.IsPostBack)
        {
            if (IsAddMode)
            {
                plan = new Tb_e_ChatPlan();
            }
            else
            {
                plan = tb_e_ChatPlanLogic.GetById(ChatPlanID);
            }
            // Binding comes first because the lists need their items before FirstStepLoadControl
            // can set SelectedValue.
            FirstStepInitControl();
            FirstStepLoadControl(plan);
        }
        // Runs on every request, postbacks included.
        SecondStepInitControl();
        if (!Page.IsPostBack)
        {
            // Comes after step one's load because BindEmailMessage reads the title, date and
            // minutes boxes that step one fills.
            SecondStepLoadControl(plan);
        }



    }
    #region 第二步控件操作
    /// <summary>
    /// Memo of the master teacher ID taken from the posted txtMasterTeacherID field; defaults to an
    /// empty string.
    /// </summary>
    private string MasterTeacherID
    {
        get
        {
            if (ViewState["MasterTeacherID"] == null)
            {
                ViewState["MasterTeacherID"] = "";
            }
            return (string)ViewState["MasterTeacherID"];
        }
        set { ViewState["MasterTeacherID"] = value; }
    }
    private string OtherTeacherIDs
    {
        get
        {
            if (ViewState["OtherTeacherIDs"] == null)
            {
                ViewState["OtherTeacherIDs"] = "";
            }
            return (string)ViewState["OtherTeacherIDs"];
        }
        set { ViewState["OtherTeacherIDs"] = value; }
    }
    /// <summary>
    /// On the way back to step one it saves the teacher IDs the client wrote into the hidden form
    /// fields. It does so only when the matching display box has text, so an empty selection leaves
    /// the earlier memo in place.
    /// </summary>
    protected void lkStep1_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 0;
        if (txtMasterTeacher.Text.Length > 0)
        {
            MasterTeacherID = Request.Form["txtMasterTeacherID"];//从表单中取得老师ID
        }
        if (txtOtherTeachers.Text.Length > 0)
        {
            OtherTeacherIDs = Request.Form["txtOtherTeacherIDs"];//从表单中取得老师ID
        }
        
    }

    /// <summary>
    /// On the way to step two it rebuilds the default messages from step one's values. Where a
    /// teacher is shown, it writes the remembered IDs back into the hidden fields through startup
    /// scripts.
    /// </summary>
    protected void lkStep2_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 1;        
        BindEmailMessage();
        if (txtMasterTeacher.Text.Length > 0)
        {
            // The ID is escaped so it cannot close the quoted script string.
            ScriptManager.RegisterStartupScript(this, GetType(), "txtMasterTeacherID", string.Format("document.getElementById('txtMasterTeacherID').value='{0}';", EncodeJsString(MasterTeacherID)), true);
        }
        if (txtOtherTeachers.Text.Length > 0)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "txtOtherTeacherIDs", string.Format("document.getElementById('txtOtherTeacherIDs').value='{0}';", EncodeJsString(OtherTeacherIDs)), true);
        }
        BindEmailMessage();
       
    }
    //将文本编码为JavaScript单引号字符串内容
    private static string EncodeJsString(string value)
    {
        // Null or empty input gives an empty string.
        if (string.IsNullOrEmpty(value))
            return string.Empty;
        System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
        foreach (char c in value)
        {
            if (char.IsLetterOrDigit(c) || c == ',' || c == ' ' || c == '_' || c == '-' || c == '.')
                sb.Append(c);
            else
                sb.AppendFormat("\\u{0:x4}", (int)c);
        }
        return sb.ToString();
    }
    #endregion
    #endregion

    #region 页面操作逻辑
    private void LoadHiddenField()
    { }
    #region 第一步控件操作
    //初始化绑定下拉框
    private void FirstStepInitControl()
    {
        //绑定聊天类型
        ddlChatType.DataSource = chatTypeLogic.GetAll();
        // Items show the type name and carry the type code, which GetEntityFromControls stores as
        // ChatTypeCode.
        ddlChatType.DataTextField = "ChatTypeName";
        ddlChatType.DataValueField = "ChatTypeCode";
        ddlChatType.DataBind();
        //绑定聊天室
        ddlChatRoom.DataSource = chatRoomLogic.GetAll();
        ddlChatRoom.DataTextField = "ChatRoomName";
        ddlChatRoom.DataValueField = "ChatRoomCode";
        // After binding, the first room is selected, and the capacity label below is filled from
        // that selection.
        ddlChatRoom.DataBind();
        //绑定聊天室人数上限
        lblMaxNum.Text = (chatRoomLogic.GetById(ddlChatRoom.SelectedValue)).Capacity.ToString();
    }
    //将实体对象绑定到控件上
    private void FirstStepLoadControl(Tb_e_ChatPlan planEntity)
    {
        // Edit mode copies the saved plan into the step-one fields, writing the start time as
        // yyyy-MM-dd HH:mm, the same format the add branch uses.
        if (IsUpdateMode)
        {
            txtChatDescription.Text = planEntity.ChatDescription;
            txtChatTitle.Text = planEntity.ChatTitle;
            txtChatSpan.Text = planEntity.ChatSpan.ToString();
            txtDate.Text = planEntity.BeginTime.ToString("yyyy-MM-dd HH:mm");
            txtMinBookingNum.Text = planEntity.MinBookingNum.ToString();
            txtMinutes.Text = planEntity.PreMinutes.ToString();
            radioChatCycle.SelectedValue = planEntity.ChatCycle.ToString();
            radioIsRecording.SelectedValue = planEntity.IsRecording.ToString();
            ddlChatType.SelectedValue = planEntity.ChatTypeCode;
            ddlChatRoom.SelectedValue = planEntity.ChatRoomCode;
        }
        // Add mode sets the defaults: daily cycle ("1"), no recording, the current time as start,
        // a 120-minute span, a minimum booking of 10 and the selected room's capacity.
        if (IsAddMode)
        {
            checkBoxEmailNoticeBefore.Checked = false;
            checkBoxEmailNoticeBefore.Checked = false;
            radioChatCycle.SelectedValue = "1";//每天
            radioIsRecording.SelectedValue = "0";
            txtDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            lblMaxNum.Text = (chatRoomLogic.GetById(ddlChatRoom.SelectedValue)).Capacity.ToString();
            txtChatSpan.Text = "120";
            txtMinBookingNum.Text = "10";
        }
    }
    #endregion
    #region 第二步控件操作
    //初始化第二步控件
    private void SecondStepInitControl()
    {
        // The display boxes are read-only in the browser and are filled by the client functions
        // that the links below call.
        txtMasterTeacher.Attributes.Add("readonly","true");
        txtOtherTeachers.Attributes.Add("readonly", "true");
        // Both links are looked up in the second view, the step-two page, and a link that is not
        // found is skipped.
        HyperLink hylMasterTeacherAdd = (HyperLink)MultiView1.Views[1].FindControl("hylMasterTeacherAdd");
        if (hylMasterTeacherAdd != null)
        {
            hylMasterTeacherAdd.Attributes.Add("onclick", string.Format("javascript:AddMasterTeacher(document.getElementById('{0}'));", txtMasterTeacher.ClientID));
        }
        hylMasterTeacherAdd = (HyperLink)MultiView1.Views[1].FindControl("hylkOtherTeacherAdd");
        if (hylMasterTeacherAdd != null)
        {
            // The other-teachers picker receives both boxes, the master teacher's box first.
            hylMasterTeacherAdd.Attributes.Add("onclick", string.Format("javascript:AddOtherTeachers(document.getElementById('{0}'),document.getElementById('{1}'));", txtMasterTeacher.ClientID, txtOtherTeachers.ClientID));
        }
    }
    //将实体对象绑定到控件上
    private void SecondStepLoadControl(Tb_e_ChatPlan planEntity)
    {
        // Edit mode also restores the notice flags and the booked teachers: login names go to the
        // display boxes, IDs to the view-state memos.
        if (IsUpdateMode)
        {
            checkBoxEmailNoticeBefore.Checked = planEntity.EmailNoticeBefore;
            checkBoxSmsNoticeBefore.Checked = planEntity.SmsNoticeBefore;
            IDictionary<string, string> teacherDic = chatBookingLogic.GetBookedTeacherInfoDictionary(ChatPlanEntity.ChatPlanID);
            txtMasterTeacher.Text = teacherDic["masterTeacherLoginName"];//显示编辑界面指导老师loginName
            txtOtherTeachers.Text = teacherDic["otherTeacherLoginNames"];//显示编辑界面其他老师loginName
            MasterTeacherID = teacherDic["masterTeacherID"];//将指导老师ID存入页面memo
            OtherTeacherIDs = teacherDic["otherTeacherIDs"];//将其他老师IDs存入页面memo
        }
        // Runs in both modes, so step two always starts with generated messages.
        BindEmailMessage();
    }
    //绑定短信和邮件的默认提示信息
    private void BindEmailMessage()
    {
        // The deadline is the start time minus the minutes value: a 14:00 start with 30 minutes
        // gives 13:30. Text that cannot be parsed throws FormatException.
        DateTime beginDate = DateTime.Parse(txtDate.Text);
        DateTime dateTime = beginDate.AddMinutes(0 - double.Parse(txtMinutes.Text)); 
        txtSms.Text = string.Format("“{0}”定于{1}进行在线答疑，预约截止时间为{2}，请登录示例教学平台进行答疑预约！", txtChatTitle.Text, beginDate.ToLongDateString() + beginDate.ToLongTimeString(), dateTime.ToLongDateString()+dateTime.ToLongTimeString());
        // The email text starts as a copy of the SMS text.
        txtEmail.Text = txtSms.Text;
    }
    #endregion

    /// <summary>
    /// Runs after a successful save. It closes the pop-up if CloseView is set, and otherwise
    /// redirects to NextViewUrl formatted with the plan ID. The plain alert is reached only when
    /// NextViewUrl was set to an empty string.
    /// </summary>
    protected virtual void ComplatedRedirect()
    {
        if (CloseView)
        {
            JsUtility.MessageBoxAndClose("操作成功！", this.Page);//提示并关闭弹出窗口 
        }
        else if (!string.IsNullOrEmpty(NextViewUrl))
        {
            JsUtility.MessageBoxAndRedirect("操作成功！", string.Format(NextViewUrl, ChatPlanEntity.ChatPlanID), this.Page);
        }
        else
        {
            JsUtility.MessageBox("操作成功！", this.Page);//提示
        }
    }
    #endregion

    #region 按钮事件处理

    /// <summary>
    /// Same as clicking the step-two link.
    /// </summary>
    protected void btnNext_Click(object sender, EventArgs e)
    {
        lkStep2_Click(sender, e);
    }


    protected void btnPre_Click(object sender, EventArgs e)
    {
        lkStep1_Click(sender, e);
    }

    protected void btnComplete_Click(object sender, EventArgs e)
    {
        try
        {
            // Reading ChatPlanEntity here runs the creator check in edit mode; that exception is
            // not the caught type, so it propagates.
            Tb_e_ChatPlan plan = ChatPlanEntity;

            string SmsMessage, EmailMessage;
            int masterTeacherID;
            string teacherIDs;

            // Copies the control values onto the same cached instance that Save receives below.
            GetEntityFromControls(plan, out SmsMessage, out EmailMessage, out masterTeacherID, out teacherIDs);

            tb_e_ChatPlanLogic.Save(ChatPlanEntity, masterTeacherID, teacherIDs, SmsMessage, EmailMessage);
            ComplatedRedirect();
        }
        catch (Tb_e_ChatPlanSaveException ex)
        {
            // Only save exceptions from the logic layer are shown to the user; parse errors and
            // other exceptions propagate.
            JsUtility.MessageBox(ex.Message, this.Page);
        }
    }

    #endregion

    private void GetEntityFromControls(Tb_e_ChatPlan chatPlan, out string SmsMessage, out string EmailMessage, out int masterTeacherID, out string teacherIDs)
    {

        chatPlan.ChatTypeCode = ddlChatType.SelectedValue;
        chatPlan.ChatRoomCode = ddlChatRoom.SelectedValue;
        chatPlan.ChatTitle = txtChatTitle.Text;
        chatPlan.ChatDescription = txtChatDescription.Text;
        // The radio values are parsed as integers, so their list items must carry numeric values.
        chatPlan.IsRecording = Int32.Parse(radioIsRecording.SelectedValue);
        chatPlan.PreMinutes = Int32.Parse(txtMinutes.Text);
        chatPlan.MinBookingNum = Int32.Parse(txtMinBookingNum.Text);
        chatPlan.ChatCycle = Int32.Parse(radioChatCycle.SelectedValue);
        // Parses the date text the same way BindEmailMessage does.
        chatPlan.BeginTime =DateTime.Parse(txtDate.Text);
        chatPlan.ChatSpan = Int32.Parse(txtChatSpan.Text);
        chatPlan.EmailNoticeBefore = checkBoxEmailNoticeBefore.Checked;
        chatPlan.SmsNoticeBefore = checkBoxSmsNoticeBefore.Checked;

        SmsMessage = txtSms.Text;
        EmailMessage = txtEmail.Text;
        // The IDs come straight from the posted hidden fields, not from the view-state memos.
        // Convert.ToInt32 gives 0 when the field is absent and throws on an empty or non-numeric
        // value.
        masterTeacherID = Convert.ToInt32(Request.Form["txtMasterTeacherID"]);//将指导老师ID隐藏字段值取出
        // Passed to Save as posted text, null if the field is absent.
        teacherIDs = Request.Form["txtOtherTeacherIDs"];
    }
    
}
