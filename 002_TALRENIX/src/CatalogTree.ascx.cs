/*
 * Lists, as top-level TreeView nodes, the catalogs that the current administrator's role code may
 * manage, and passes selection changes on to the host page through SelectIndexChanged. On the
 * first request the tree is filled, and the node matching the catalogid query value is
 * preselected. When catalogid is "0", the browser is sent to the first node's link instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.CMS;
using TALRENIX.LMS.WebBase;

public class Admin_Controls_CatalogTree : System.Web.UI.UserControl
{
    protected TreeView lsManager;

    private static CatalogLogic catalogLogic = new CatalogLogic();

    /// <summary>
    /// Key for the handler in the control's Events list; the add and remove accessors store
    /// handlers there, not in a delegate field.
    /// </summary>
    private static readonly object SelectIndexChangedEvent = new object();
    public event EventHandler SelectIndexChanged
    {
        add { Events.AddHandler(SelectIndexChangedEvent, value); }
        remove { Events.RemoveHandler(SelectIndexChangedEvent, value); }
    }

    private bool IsIncludeRoleID
    {
        get
        {
            // This is also true when catalogid is missing, because null differs from "0"; only an
            // explicit "0" makes it false.
            return Request.QueryString["catalogid"] != "0";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            LoadManagerTree();

            // 设置默认选中节点
            if (!IsIncludeRoleID && lsManager.Nodes.Count > 0)
            {
                // Response.Redirect ends the current response, so in this case the event below is
                // not raised.
                Response.Redirect(lsManager.Nodes[0].NavigateUrl);
            }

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
        // A missing catalogid, or "0", leaves every node unselected; otherwise the value is parsed
        // as an integer and compared with the node ID.
        if (IsIncludeRoleID && Request.QueryString["catalogid"] != null && Int32.Parse(Request.QueryString["catalogid"]) == node.NodeID)
        {
            treeNode.Selected = true;
        }

        treeNode.Text = node.NodeName;
        treeNode.Value = node.NodeID.ToString();

        if (!string.IsNullOrEmpty(this.RedirectUrlFormat))
        {
            // For example, format "~/Catalog.aspx?catalogid={0}" and node ID 7 give that string
            // with "~" replaced by WebUtility.AppPath and {0} by 7.
            treeNode.NavigateUrl = string.Format(this.RedirectUrlFormat, node.NodeID);
        }
    }

    private void LoadManagerTree()
    {
        Node[] manageNodes = catalogLogic.GetManageCatalogsByRoleCode(this.UserRole, new int[] { 0, 1 }, true, 1);

        lsManager.Nodes.Clear();

        foreach (Node node in manageNodes)
        {
            TreeNode treeNode = new TreeNode();
            lsManager.Nodes.Add(treeNode);
            
            doLoadTree(treeNode, node);
        }
    }

    public string UserRole
    {
        get { return WebSession.Administrator.MapRole.RoleCode; }
    }

    public int CurrentRoleID
    {
        get { return Convert.ToInt32(lsManager.SelectedValue); }
    }

    public int ParentRoleID
    {
        get 
        {
            // If the selected node has no parent, this falls back to the administrator's own role
            // ID for a non-system-admin role, and to 0 for a system admin.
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
        get 
        {
            if (ViewState["RedirectUrlFormat"] == null)
            {
                ViewState["RedirectUrlFormat"] = string.Empty;
            }

            return ((string)ViewState["RedirectUrlFormat"]).Replace("~", WebUtility.AppPath);
        }
        set 
        {
            ViewState["RedirectUrlFormat"] = value;
        }
    }

}
