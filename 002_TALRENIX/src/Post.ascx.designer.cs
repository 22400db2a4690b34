public partial class CMS_Post
{
    protected global::System.Web.UI.WebControls.Label PostTitle;
    protected global::System.Web.UI.WebControls.Label PostSummary;
    protected global::System.Web.UI.WebControls.Label PostConent;
    protected global::System.Web.UI.WebControls.Label CreateTime;
}
