public partial class Admin_Chat_Controls_CourseChatPlanView
{
    protected global::System.Web.UI.WebControls.Label lblChatTitle;
    protected global::System.Web.UI.WebControls.Label lblChatDescription;
    protected global::System.Web.UI.WebControls.Label lblChatType;
    protected global::System.Web.UI.WebControls.Label lblChatRoom;
    protected global::System.Web.UI.WebControls.Label lblMaxNum;
    protected global::System.Web.UI.WebControls.Label lblBeginDate;
    protected global::System.Web.UI.WebControls.Label lblChatSpan;
    protected global::System.Web.UI.WebControls.Label lblMinutes;
    protected global::System.Web.UI.WebControls.Label lblRadioIsRecording;
    protected global::System.Web.UI.WebControls.Label lblTeacher;
    protected global::System.Web.UI.WebControls.Label lblOtherTeachers;
}
