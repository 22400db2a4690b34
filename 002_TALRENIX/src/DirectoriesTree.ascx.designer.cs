public partial class Admin_ResourceManage_Controls_DirectoriesTree {
    protected System.Web.UI.WebControls.TreeView tv_ResourcesTree;
}
