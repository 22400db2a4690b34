public partial class Admin_Chat_Controls_ChatPlanEdit
{
    protected global::System.Web.UI.WebControls.LinkButton lkStep1;
    protected global::System.Web.UI.WebControls.LinkButton lkStep2;
    protected global::System.Web.UI.WebControls.MultiView MultiView1;
    protected global::System.Web.UI.WebControls.View StepView1;
    protected global::System.Web.UI.WebControls.DropDownList ddlChatType;
    protected global::System.Web.UI.WebControls.DropDownList ddlChatRoom;
    protected global::System.Web.UI.WebControls.TextBox txtChatTitle;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected global::System.Web.UI.WebControls.TextBox txtChatDescription;
    protected global::System.Web.UI.WebControls.RadioButtonList radioIsRecording;
    protected global::System.Web.UI.WebControls.TextBox txtMinutes;
    protected global::System.Web.UI.WebControls.TextBox txtMinBookingNum;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected global::System.Web.UI.WebControls.Label lblMaxNum;
    protected global::System.Web.UI.WebControls.RadioButtonList radioChatCycle;
    protected global::System.Web.UI.WebControls.TextBox txtDate;
    protected global::System.Web.UI.WebControls.TextBox txtChatSpan;
    protected global::System.Web.UI.WebControls.Button btnNext;
    protected global::System.Web.UI.WebControls.View View1;
    protected global::System.Web.UI.WebControls.TextBox txtMasterTeacher;
    protected global::System.Web.UI.WebControls.HyperLink hylMasterTeacherAdd;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    protected global::System.Web.UI.WebControls.TextBox txtOtherTeachers;
    protected global::System.Web.UI.WebControls.HyperLink hylkOtherTeacherAdd;
    protected global::System.Web.UI.WebControls.TextBox txtEmail;
    protected global::System.Web.UI.WebControls.CheckBox checkBoxEmailNoticeBefore;
    protected global::System.Web.UI.WebControls.TextBox txtSms;
    protected global::System.Web.UI.WebControls.CheckBox checkBoxSmsNoticeBefore;
    protected global::System.Web.UI.WebControls.Button btnPre;
    protected global::System.Web.UI.WebControls.Button btnComplete;
}
