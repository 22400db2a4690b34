public partial class Admin_ViewError
{
    protected global::TALRENIX.LMS.Controls.Public.CustomGridView GridViewLmsErrorLog;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.TextBox TextBoxUserName;
}
