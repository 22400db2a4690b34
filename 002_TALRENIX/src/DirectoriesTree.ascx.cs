/*
 * Builds a two-level TreeView of the current role's resource directories and turns a chosen node
 * back into a directory path. On the first request LoadTreeForRoleCode adds a root whose value is
 * the role code and one child per directory row. Later postbacks keep the tree through its own
 * state. GetRelativePathOfNode walks a node's parents to rebuild its path.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.UpLoadResourceManage;
using TALRENIX.LMS.WebBase;

public partial class Admin_ResourceManage_Controls_DirectoriesTree : System.Web.UI.UserControl
{
    DirectoryManageLogic dirManager = null;
    public string UserRole
    {
        get { return WebSession.Administrator.MapRole.RoleCode; }
    }

    public TreeNode SelectedNode
    {
        get { return tv_ResourcesTree.SelectedNode; }
    }

    /// <summary>
    /// Recurses up to depth 1 and joins values with '/'. The root gives "", a depth-1 node gives
    /// its own value, and a depth-2 node "b" under a node valued "a" gives "a/b".
    /// </summary>
    public string GetRelativePathOfNode(TreeNode node)
    {
        if (node.Depth == 0)
        {
            return "";
        }
        if (node.Depth == 1)
        {
            return node.Value;
        }
        string parentNodePath = GetRelativePathOfNode(node.Parent);
        return parentNodePath + "/" + node.Value;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadTreeForRoleCode();
        }
    }

    public void LoadTreeForRoleCode()
    {
        if (dirManager == null)
        {
            dirManager = new DirectoryManageLogic(WebUtility.RoleResourcePath, UserRole, WebUtility.RoleResourceUrl);
        }
        DataTable dirs = dirManager.GetDirectories();
        // Clearing first means a repeat call rebuilds the tree instead of adding a second root.
        tv_ResourcesTree.Nodes.Clear();
        tv_ResourcesTree.Nodes.Add(new TreeNode("Root", UserRole));
        foreach (DataRow dir in dirs.Rows)
        {
            tv_ResourcesTree.Nodes[0].ChildNodes.Add(new TreeNode((string)dir["Name"], (string)dir["RelativePath"]));

        }
        tv_ResourcesTree.Nodes[0].Selected = true;
        tv_ResourcesTree.Nodes[0].Expand();
    }
}
