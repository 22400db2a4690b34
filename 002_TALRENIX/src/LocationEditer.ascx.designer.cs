public partial class Admin_CoursewareManager_VideoAds_Controls_LocationEditer
{
    protected global::System.Web.UI.WebControls.TextBox txtURL;
    protected global::System.Web.UI.WebControls.TextBox txtAdsLink;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_LocationType;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divURL;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divUpload;
    protected global::System.Web.UI.WebControls.Label lblURL;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
}
