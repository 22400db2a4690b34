public partial class Admin_Site_FunctionType_UserControl
{
    protected global::TALRENIX.LMS.Controls.Public.CustomMuliView Views;
    protected global::System.Web.UI.WebControls.HyperLink hylkAdd;
    protected global::TALRENIX.LMS.Controls.Public.CustomGridView GridViewList;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.TextBox txtquery;
    protected global::System.Web.UI.WebControls.TextBox txtTypeName;
    protected global::System.Web.UI.WebControls.DropDownList ddlOrderNO;
    protected global::System.Web.UI.WebControls.RadioButtonList rblsStatus;
    protected global::System.Web.UI.WebControls.Label lblTypeID;
    protected global::System.Web.UI.WebControls.Label lblTypeName;
    protected global::System.Web.UI.WebControls.Label lblOrderNO;
    protected global::System.Web.UI.WebControls.Label lblStatus;
}
