public partial class Admin_CMS_Catalog_ConfigControl
{
    protected global::TALRENIX.LMS.Controls.Public.CustomMuliView Views;
    protected global::System.Web.UI.WebControls.View View_Manager;
    protected global::System.Web.UI.WebControls.View View_Edit;
    protected global::Admin_ResourceManage_Controls_DropDownControl DropDownControl1;
    protected global::System.Web.UI.WebControls.View View_Read;
    protected global::System.Web.UI.WebControls.View View_List;
}
