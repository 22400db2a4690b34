public partial class Admin_CMS_Post_QuickEditPost
{
    protected global::System.Web.UI.WebControls.RegularExpressionValidator rev_FileName1;
    protected global::FredCK.FCKeditorV2.FCKeditor Editor1;
    protected global::System.Web.UI.WebControls.DropDownList ddlPostType;
    protected global::System.Web.UI.WebControls.Label pageTitle;
    protected global::Admin_CMS_Post_PostPublishCatalog PostPublishCatalog1;
    protected global::System.Web.UI.WebControls.TextBox PostTitle;
    protected global::System.Web.UI.WebControls.TextBox BeginTime;
    protected global::System.Web.UI.WebControls.TextBox EndTime;
    protected global::System.Web.UI.WebControls.Literal Remark;
    protected global::System.Web.UI.WebControls.TextBox txtOrder;
    protected global::System.Web.UI.WebControls.HyperLink hyImageUrl;
    protected global::System.Web.UI.WebControls.Image imgImageUrl;
    protected global::System.Web.UI.WebControls.TextBox txtImageUrl;
    protected global::System.Web.UI.WebControls.TextBox txtSummary;
    protected global::System.Web.UI.WebControls.FileUpload fileImageUrl;
}
