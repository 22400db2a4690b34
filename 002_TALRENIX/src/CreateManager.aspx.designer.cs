public partial class Admin_CMS_CreateManager
{
    protected System.Web.UI.WebControls.Content Content2;

    protected System.Web.UI.WebControls.Literal ltLmmc;

    protected Admin_CMS_ManagerList Manager1;
}
