public partial class Admin_Site_EnvironmentType_UserControl
{
    protected global::TALRENIX.LMS.Controls.Public.CustomMuliView Views;
    protected global::System.Web.UI.WebControls.HyperLink hylkAdd;
    protected global::System.Web.UI.WebControls.GridView GridViewList;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.TextBox txtTypeCode;
    protected global::System.Web.UI.WebControls.TextBox txtTypeName;
    protected global::System.Web.UI.WebControls.Label lblID;
    protected global::System.Web.UI.WebControls.Label lblTypeCode;
    protected global::System.Web.UI.WebControls.Label lblTypeName;
}
