public partial class StudentCenter_TeachingManage_StudentApplyPreferenceDetail
{
    protected global::System.Web.UI.WebControls.Label lblPreferenceWay;
    protected global::System.Web.UI.WebControls.TextBox txtApplyReason;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile UploadAddFile;
    protected global::System.Web.UI.WebControls.Button btnSave;
}
