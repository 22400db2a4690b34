public partial class Admin_CMS_PostInfo
{
    protected System.Web.UI.WebControls.Content Content1;

    protected System.Web.UI.WebControls.TextBox PostTitle;

    protected System.Web.UI.WebControls.TextBox txtSummary;

    protected System.Web.UI.WebControls.TextBox txtOrder;

    protected System.Web.UI.WebControls.RegularExpressionValidator req1;

    protected System.Web.UI.WebControls.DropDownList ddlPostType;

    protected System.Web.UI.WebControls.TextBox txtImageUrl;

    protected System.Web.UI.WebControls.HyperLink hyImageUrl;

    protected System.Web.UI.WebControls.Image imgImageUrl;

    protected System.Web.UI.WebControls.FileUpload fileImageUrl;

    protected System.Web.UI.WebControls.RegularExpressionValidator rev_FileName1;

    protected System.Web.UI.WebControls.TextBox BeginTime;

    protected System.Web.UI.WebControls.TextBox EndTime;

    protected FredCK.FCKeditorV2.FCKeditor Editor1;

    protected Admin_CMS_Post_PostPublishCatalog PostPublishCatalog1;

    protected System.Web.UI.WebControls.Literal Remark;

    protected System.Web.UI.WebControls.Button btnSave;

    protected System.Web.UI.WebControls.Button btnSubmit;
}
