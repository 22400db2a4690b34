public partial class TeacherCenter_behavior_TeacherUnReplyTopics
{
    protected global::System.Web.UI.WebControls.GridView GridViewTeacher;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversityCode;
    protected global::System.Web.UI.WebControls.TextBox txtBeginDate;
    protected global::System.Web.UI.WebControls.TextBox txtEndDate;
    protected global::System.Web.UI.WebControls.DropDownList ddlCourseID;
    protected global::System.Web.UI.WebControls.TextBox txtUsername;
    protected global::System.Web.UI.WebControls.GridView gw_Export;
}
