public partial class Admin_CMS_AuditorPostList
{
    protected System.Web.UI.WebControls.Content Content2;

    protected System.Web.UI.WebControls.Literal Literal1;

    protected Admin_CMS_ManagerList Manager1;
}
