public partial class StudentCenter_TeachingManage_StudentApplyAvoidCourse
{
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Label lblCourse;
    protected global::System.Web.UI.WebControls.Label lblUniversityName;
    protected global::System.Web.UI.WebControls.Label lblApplyType;
    protected global::System.Web.UI.WebControls.Label lblApplyRule;
    protected global::System.Web.UI.WebControls.TextBox txtApplyReason;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile UploadAddFile;
    protected global::System.Web.UI.WebControls.Button btnSave;
}
