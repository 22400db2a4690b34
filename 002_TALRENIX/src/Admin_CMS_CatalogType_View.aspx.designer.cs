public partial class Admin_CMS_CatalogType_View
{
    protected System.Web.UI.WebControls.Content PageContent;

    protected Admin_CMS_CatalogType_UserControl UserControl1;

    protected System.Web.UI.WebControls.Button btnAdd;

    protected System.Web.UI.WebControls.Button btnUpdate;

    protected System.Web.UI.WebControls.Button btnDelete;

    protected System.Web.UI.WebControls.Button btnReturn;
}
