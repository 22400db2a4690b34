public partial class Admin_CMS_Post_Default
{
    protected System.Web.UI.WebControls.Content PageContent;
}
