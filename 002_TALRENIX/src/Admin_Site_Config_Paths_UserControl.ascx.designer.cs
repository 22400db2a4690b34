public partial class Admin_Site_Config_Paths_UserControl
{
    protected global::TALRENIX.LMS.Controls.Public.CustomMuliView Views;
    protected global::System.Web.UI.WebControls.HyperLink hylkAdd;
    protected global::TALRENIX.LMS.Controls.Public.CustomGridView GridViewList;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.DropDownList ddlSites1;
    protected global::System.Web.UI.WebControls.DropDownList ddlType;
    protected global::System.Web.UI.WebControls.TextBox txtquery;
    protected global::System.Web.UI.WebControls.DropDownList ddlSites;
    protected global::System.Web.UI.WebControls.TextBox txtName;
    protected global::System.Web.UI.WebControls.TextBox txtPath;
    protected global::System.Web.UI.WebControls.RadioButtonList rblsStatus;
    protected global::System.Web.UI.WebControls.RadioButtonList rblsIsPublic;
    protected global::System.Web.UI.WebControls.TextBox txtDescription;
    protected global::System.Web.UI.WebControls.Label lblPathId;
    protected global::System.Web.UI.WebControls.Label lblName;
    protected global::System.Web.UI.WebControls.Label lblPath;
    protected global::System.Web.UI.WebControls.Label lblStatus;
    protected global::System.Web.UI.WebControls.Label lblIsPublic;
    protected global::System.Web.UI.WebControls.Label lblDescription;
    protected global::System.Web.UI.WebControls.Label lblSiteID;
    protected global::System.Web.UI.WebControls.GridView GridViewList2;
    protected global::Ascx_PageSet PageSet2;
    protected global::System.Web.UI.WebControls.TextBox txtquery2;
}
