public partial class Admin_Site_Config_Controltype_UserControl
{
    protected global::TALRENIX.LMS.Controls.Public.CustomMuliView Views;
    protected global::System.Web.UI.WebControls.HyperLink hylkAdd;
    protected global::System.Web.UI.WebControls.GridView GridViewList;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.TextBox txtquery;
    protected global::System.Web.UI.WebControls.TextBox txtName;
    protected global::System.Web.UI.WebControls.TextBox txtDescription;
    protected global::System.Web.UI.WebControls.Label lblID;
    protected global::System.Web.UI.WebControls.Label lblName;
    protected global::System.Web.UI.WebControls.Label lblDescription;
}
