/*
 * Builds a TreeView of roles for the logged-in administrator and lets the host react to the
 * selected role. On first load it fills the tree and selects the role named by the roleid query
 * parameter, or else the first top node. It then raises SelectIndexChanged once so the host sees
 * the initial choice. CurrentRoleID and ParentRoleID read the selection back, and
 * RedirectUrlFormat, when set, turns each node into a link built from its role ID.
 */
using System;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.WebBase;

/// <summary>
/// The role tree of the current administrator: a system administrator sees every role, any other
/// administrator the branch under his own role. Raises SelectIndexChanged so the host page can
/// react to the selected role.
/// </summary>
public class Admin_Controls_RoleTree : System.Web.UI.UserControl
{
    protected TreeView lsManager;

    /// <summary>
    /// One instance shared by all requests through the static field.
    /// </summary>
    private static RoleLogic roleLogic = new RoleLogic();

    /// <summary>
    /// Key under which handlers are stored in the control's Events list.
    /// </summary>
    private static readonly object SelectIndexChangedEvent = new object();
    public event EventHandler SelectIndexChanged
    {
        add { Events.AddHandler(SelectIndexChangedEvent, value); }
        remove { Events.RemoveHandler(SelectIndexChangedEvent, value); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            LoadManagerTree();

            // 缺省选中第一个角色
            if (lsManager.SelectedNode == null && lsManager.Nodes.Count > 0)
            {
                lsManager.Nodes[0].Select();
            }

            // Raised here so the host gets the initial selection without a postback.
            lsManager_SelectedNodeChanged(sender, e);
        }
    }

    protected void lsManager_SelectedNodeChanged(object sender, EventArgs e)
    {
        if (Events[SelectIndexChangedEvent] != null)
        {
            ((EventHandler)Events[SelectIndexChangedEvent])(lsManager, e);
        }
    }

    private void doLoadTree(TreeNode treeNode, Node node)
    {
        treeNode.Text = node.NodeName;
        treeNode.Value = node.NodeID.ToString();

        // after the value: Mono raises SelectedNodeChanged at once, and the host reads the value
        if (Request.QueryString["roleid"] == node.NodeID.ToString())
        {
            treeNode.Selected = true;
        }

        // With a format such as "~/Role.aspx?id={0}", the "~" becomes the app path and node 7
        // links to ".../Role.aspx?id=7".
        if (!string.IsNullOrEmpty(this.RedirectUrlFormat))
        {
            treeNode.NavigateUrl = string.Format(this.RedirectUrlFormat, node.NodeID);
        }

        foreach (Node child in node.ChildNodes)
        {
            TreeNode childTreeNode = new TreeNode();
            treeNode.ChildNodes.Add(childTreeNode);
            doLoadTree(childTreeNode, child);
        }
    }

    private void LoadManagerTree()
    {
        IRole role = WebSession.Administrator.MapRole;
        // A system administrator starts from a new Role whose children, filled in by
        // GetNodeTreeForManager, become the top nodes; any other administrator gets his own role
        // as the single top node.
        Node root = role.IsSysAdminRole ? new Role() : roleLogic.GetNodeByID(role.RoleID);
        roleLogic.GetNodeTreeForManager(root, true);

        // Cleared so that a reload does not append a second copy.
        lsManager.Nodes.Clear();

        foreach (Node node in role.IsSysAdminRole ? root.ChildNodes.ToArray() : new Node[] { root })
        {
            TreeNode treeNode = new TreeNode();
            lsManager.Nodes.Add(treeNode);

            doLoadTree(treeNode, node);
        }
    }

    public int CurrentRoleID
    {
        get { return Convert.ToInt32(lsManager.SelectedValue); }
    }

    public int ParentRoleID
    {
        get
        {
            // A top node has no tree parent. For an ordinary administrator that node is his own
            // role, so his role ID is returned; for a system administrator the result is 0.
            if (lsManager.SelectedNode.Parent != null)
            {
                return Convert.ToInt32(lsManager.SelectedNode.Parent.Value);
            }
            else if (!WebSession.Administrator.MapRole.IsSysAdminRole)
            {
                return WebSession.Administrator.MapRole.RoleID;
            }
            else
            {
                return 0;
            }
        }
    }

    public string RedirectUrlFormat
    {
        get { return ((string)ViewState["RedirectUrlFormat"] ?? string.Empty).Replace("~", WebUtility.AppPath); }
        set { ViewState["RedirectUrlFormat"] = value; }
    }
}
