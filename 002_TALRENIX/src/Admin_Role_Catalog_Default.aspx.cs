/*
 * Edits which content catalogs a role is linked to, shown as a checkable TreeView. LoadMemberTree
 * builds the tree: a role with no parent sees the whole catalog tree, other roles see only the
 * open catalogs their parent role holds, placed under top-level nodes named after the owning role.
 * Each catalog node's Value holds "catalogid:NodeID:ParentNodeID:NodeCode". A fifth field holds
 * the RoleCatalogID when the current role already has that link, and such nodes are checked along
 * with their ancestors. On save, LoadSelectedRole compares each node's check state with that fifth
 * field to queue add or delete commands, which btnSave_Click applies before rebuilding the tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.CMS;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessLogic.CMS;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic;
using ICSharpCode.SharpZipLib.Zip;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.BusinessLogic.Exercise;

public class Admin_Role_Catalog_Default : TALRENIX.LMS.WebBase.BasePage {
    protected Admin_Controls_RoleTree RoleTree1;
    protected TreeView lsMember;
    protected Button btnSave;

    /// <summary>
    /// Created with no manager; every method sets Manager to a role before querying or changing
    /// links, so one instance serves parent and current role in turn.
    /// </summary>
    private RoleCatalogRelationLogic roleCatalogRelationManager = new RoleCatalogRelationLogic(null);
    /// <summary>
    /// Static, so this logic object and catalogLogic are shared by all requests to the page.
    /// </summary>
    private static RoleLogic roleLogic = new RoleLogic();
    private static CatalogLogic catalogLogic = new CatalogLogic();
    /// <summary>
    /// Filled by LoadSelectedRole and drained by btnSave_Click; a new page instance per request
    /// means it starts empty on each postback.
    /// </summary>
    private List<RoleCatalogCommand> selectedRoles = new List<RoleCatalogCommand>();

    private Function[] GetBaseFunctions(int catalogID) {
        Function[] functions = new Function[3];
        Function lmsFunction = new Function();
        lmsFunction.FunctionGroupID = catalogID;
        lmsFunction.FunctionID = 1;
        lmsFunction.FunctionName = "文章发表";
        functions[0] = lmsFunction;

        lmsFunction = new Function();
        lmsFunction.FunctionGroupID = catalogID;
        lmsFunction.FunctionID = 2;
        lmsFunction.FunctionName = "文章审核";
        functions[1] = lmsFunction;

        lmsFunction = new Function();
        lmsFunction.FunctionGroupID = catalogID;
        lmsFunction.FunctionID = 3;
        lmsFunction.FunctionName = "文章发布";
        functions[2] = lmsFunction;

        return functions;
    }

    private static Comparison<Node> dv;

    protected void Page_Load(object sender, EventArgs e) {
        lsMember.Attributes.Add("onclick", "CheckEvent()");
    }

    /// <summary>
    /// Checks the node and, recursively, every ancestor, so a linked catalog always shows its
    /// parents checked.
    /// </summary>
    private void SelectTreeNode(TreeNode node) {
        node.Checked = true;
        if (node.Parent != null) {
            SelectTreeNode(node.Parent);
        }
    }

    /// <summary>
    /// Visits children first, then turns a catalog node whose check state differs from its stored
    /// link into a command. Nodes without the "catalogid" prefix, like the unlabelled top node, are
    /// skipped, but their children are still visited.
    /// </summary>
    private void LoadSelectedRole(TreeNode node) {
        foreach (TreeNode childNode in node.ChildNodes) {
            LoadSelectedRole(childNode);
        }

        if (node.Value.StartsWith("catalogid")) {
            string[] values = node.Value.Split(":".ToCharArray());
            RoleCatalog roleCatalog = new RoleCatalog();
            roleCatalog.CatalogID = Convert.ToInt32(values[1]);
            // Root catalogs (ID 0 or parent ID 0) never produce a command; the return ends only
            // this node, whose children were already handled.
            if (roleCatalog.CatalogID == 0 || Convert.ToInt32(values[2]) == 0) {
                return;
            }
            roleCatalog.CatalogCode = values[3];
            roleCatalog.CreateTime = DateTime.Now;
            roleCatalog.Creator = TALRENIX.LMS.WebBase.WebSession.Administrator.LoginName;
            // A fifth field exists only when an existing link was found, e.g.
            // "catalogid:12:3:001002:45" gives RoleCatalogID 45; four fields mean 0, no link.
            roleCatalog.RoleCatalogID = values.Length == 5 ? Convert.ToInt32(values[4]) : 0;
            roleCatalog.RoleID = RoleTree1.CurrentRoleID;
            RoleCatalogCommand roleCatalogCommand = new RoleCatalogCommand();
            roleCatalogCommand.m_RoleCatalog = roleCatalog;
            // Checked and unlinked means add, unchecked and linked means delete; any other
            // combination leaves m_Command null and nothing is queued.
            if (node.Checked && roleCatalog.RoleCatalogID == 0) {
                roleCatalogCommand.m_Command = "add";
            } else if (node.Checked == false && roleCatalog.RoleCatalogID > 0) {
                roleCatalogCommand.m_Command = "delete";
            }

            if (!string.IsNullOrEmpty(roleCatalogCommand.m_Command)) {
                this.selectedRoles.Add(roleCatalogCommand);
            }
        }
    }

    private class RoleCatalogCommand {
        public RoleCatalog m_RoleCatalog;

        public string m_Command;
    }

    protected void btnSave_Click(object sender, EventArgs e) {
        LoadSelectedRole(lsMember.Nodes[0]);
        TALRENIX.LMS.BusinessEntities.Security.Role role = new Role();
        role.RoleID = RoleTree1.CurrentRoleID;
        roleCatalogRelationManager.Manager = role;
        foreach (RoleCatalogCommand roleCatalogCommand in this.selectedRoles) {
            if (roleCatalogCommand.m_Command == "add") {
                roleCatalogRelationManager.Associate(roleCatalogCommand.m_RoleCatalog);
            }
            if (roleCatalogCommand.m_Command == "delete") {
                roleCatalogRelationManager.ReleaseAssociate(roleCatalogCommand.m_RoleCatalog);
            }
        }
        // Rebuilds the tree so node values carry the links just written before the next save
        // compares against them.
        LoadMemberTree(sender, e);
        TALRENIX.LMS.WebBase.JsUtility.MessageBox("保存完成！", this);
    }

    protected void lsManager_SelectedNodeChanged(object sender, EventArgs e) {
        LoadMemberTree(sender, e);
    }

    /// <summary>
    /// Finds or creates the node for a catalog code, treating each three characters as one level.
    /// For "001002003" it resolves "001", "001002", then "001002003"; a missing level is loaded by
    /// code and added under the node resolved for the previous prefix, starting from root. Returns
    /// the last resolved node, null for an empty code; a trailing part shorter than three
    /// characters is ignored.
    /// </summary>
    private TreeNode GetTreeNodeByValue(TreeNode root, string value) {
        TreeNode node = null;
        ArrayList array = new ArrayList();
        array.Add(root);
        int index = 0;
        for (int i = 0; i < value.Length; i++) {
            if ((i + 1) % 3 == 0) {
                string tempValue = value.Substring(0, i + 1);
                TreeNode temp = doGetTreeNodeByValue(root, tempValue);
                if (temp == null) {
                    temp = new TreeNode();
                    temp.Expanded = true;
                    Catalog catalog = (Catalog)catalogLogic.GetNodeByNodeCode(tempValue);
                    // Top-level catalogs are labelled with their owning role's name instead of the
                    // catalog name; the tooltip is "OrderNo:Text" either way.
                    if (catalog.ParentNodeID == 0) {
                        Role role = (Role)roleLogic.GetNodeByID(catalog.RoleID);
                        temp.Value = string.Format("catalogid:{0}:{1}:{2}", catalog.NodeID, catalog.ParentNodeID, catalog.NodeCode);
                        temp.Text = string.Format("Root({0})", role.RoleName);
                        temp.ToolTip = string.Format("{0}:{1}", catalog.OrderNo, temp.Text);
                    } else {
                        temp.Value = string.Format("catalogid:{0}:{1}:{2}", catalog.NodeID, catalog.ParentNodeID, catalog.NodeCode);
                        temp.Text = catalog.NodeName;
                        temp.ToolTip = string.Format("{0}:{1}", catalog.OrderNo, catalog.NodeName);
                    }
                    ((TreeNode)array[index]).ChildNodes.Add(temp);
                }
                array.Add(temp);
                index++;
            }
            if (i + 1 >= value.Length) {
                node = (TreeNode)array[array.Count - 1];
            }
        }
        return node;
    }

    /// <summary>
    /// Depth-first search for the first node whose fourth Value field equals the code. The prefix
    /// test runs before values[3] is read, so nodes with an empty Value cause no index error.
    /// </summary>
    private TreeNode doGetTreeNodeByValue(TreeNode node, string value) {
        TreeNode tempNode = null;
        string[] values = node.Value.Split(":".ToCharArray());
        if (node.Value.StartsWith("catalogid") && values[3] == value) {
            tempNode = node;
            return tempNode;
        } foreach (TreeNode childNode in node.ChildNodes) {
            tempNode = doGetTreeNodeByValue(childNode, value);
            if (tempNode != null) {
                return tempNode;
            }
        }
        return null;
    }

    /// <summary>
    /// Copies a catalog Node tree into expanded TreeNodes, encoding ID, parent ID and code into
    /// each Value.
    /// </summary>
    private void doLoadTree(TreeNode treeNode, Node node) {
        treeNode.Text = node.NodeName;
        treeNode.Value = string.Format("catalogid:{0}:{1}:{2}", node.NodeID, node.ParentNodeID, node.NodeCode);
        for (int i = 0; i < node.ChildNodes.Count; i++) {
            TreeNode tempTreeNode = new TreeNode();
            tempTreeNode.Expanded = true;
            treeNode.ChildNodes.Add(tempTreeNode);
            doLoadTree(tempTreeNode, node.ChildNodes[i]);
        }
    }

    /// <summary>
    /// Visits children first, then for each non-root catalog queries the current role's link to it,
    /// one query per node. A match appends its RoleCatalogID as the fifth Value field and checks
    /// the node and its ancestors.
    /// </summary>
    private void doloadFunction(TreeNode catalogTreeNode) {
        string[] values = catalogTreeNode.Value.Split(":".ToCharArray());
        int catalogID = int.Parse(values[1]);
        int parentCatalogID = int.Parse(values[2]);
        string catalogCode = values[3];
        for (int i = 0; i < catalogTreeNode.ChildNodes.Count; i++) {
            doloadFunction(catalogTreeNode.ChildNodes[i]);
        }
        if (parentCatalogID == 0) {
            return;
        }
        TALRENIX.LMS.BusinessEntities.Security.Role by = new TALRENIX.LMS.BusinessEntities.Security.Role();
        by.RoleID = RoleTree1.CurrentRoleID;
        roleCatalogRelationManager.Manager = by;

        RoleCatalog[] roleCatalogs = (RoleCatalog[])roleCatalogRelationManager.GetAllMembers(string.Format(" AND CatalogID={0}", catalogID));
        RoleCatalog roleCatalog = Array.Find(roleCatalogs, delegate (RoleCatalog find) {
            return find.CatalogID == catalogID;
        });
        if (roleCatalog != null) {
            catalogTreeNode.Value = string.Format("{0}:{1}", catalogTreeNode.Value, roleCatalog.RoleCatalogID);
            SelectTreeNode(catalogTreeNode);
        }
    }

    protected void LoadMemberTree(object sender, EventArgs e) {
        lsMember.Nodes.Clear();
        // A role with no parent may link any catalog; otherwise the choice is limited to catalogs
        // the parent role holds, deduplicated by NodeID and kept only if IsStateOpen.
        if (RoleTree1.ParentRoleID == 0) {
            TALRENIX.LMS.BusinessEntities.Security.Node catalog = new TALRENIX.LMS.BusinessEntities.CMS.Catalog();
            catalog.NodeName = "全部";
            catalog = catalogLogic.GetNodeTree(catalog, true);
            TreeNode node = new TreeNode();
            node.Expanded = true;
            lsMember.Nodes.Add(node);
            doLoadTree(node, catalog);
            doloadFunction(node);
            btnSave.Enabled = true;
        } else {
            TALRENIX.LMS.BusinessEntities.Security.Role by = new TALRENIX.LMS.BusinessEntities.Security.Role();
            by.RoleID = RoleTree1.ParentRoleID;
            roleCatalogRelationManager.Manager = by;
            RoleCatalog[] parentRoleCatalogs = (RoleCatalog[])roleCatalogRelationManager.GetAllMembers("");
            by.RoleID = RoleTree1.CurrentRoleID;
            roleCatalogRelationManager.Manager = by;
            RoleCatalog[] roleCatalogs = (RoleCatalog[])roleCatalogRelationManager.GetAllMembers("");
            List<TALRENIX.LMS.BusinessEntities.Security.Node> parentCatalogs = new List<Node>();
            for (int i = 0; i < parentRoleCatalogs.Length; i++) {
                if (parentCatalogs.Find(delegate (Node findNode) {
                    return (parentRoleCatalogs[i].CatalogID == findNode.NodeID);
                }) == null) {
                    Node catalog = catalogLogic.GetNodeByID(parentRoleCatalogs[i].CatalogID);
                    if (catalog.IsStateOpen) {
                        parentCatalogs.Add(catalog);
                    }
                }
            }
            // Sorting by code puts an ancestor before its descendants, e.g. "001" before "001002",
            // so parent levels are placed first.
            parentCatalogs.Sort(delegate (Node nodeA, Node nodeB) {
                return (nodeA.NodeCode.CompareTo(nodeB.NodeCode));

            });
            TreeNode root = new TreeNode();
            root.Text = "全部";
            root.Expanded = true;
            Role role = (Role)roleLogic.GetNodeByID(RoleTree1.CurrentRoleID);
            Node[] manageCatalogs = catalogLogic.GetManageCatalogsByRoleCode(role.NodeCode, new int[] {
                0,
                1
            }, true, 1);

            // Each returned catalog becomes a top-level node; GetTreeNodeByValue then hangs the
            // parent's catalogs beneath matching codes.
            foreach (Catalog catalog in manageCatalogs) {
                TreeNode tempRoot = new TreeNode();
                Role tempRole = (Role)roleLogic.GetNodeByID(catalog.RoleID);
                tempRoot.Value = string.Format("catalogid:{0}:{1}:{2}", catalog.NodeID.ToString(), catalog.ParentNodeID, catalog.NodeCode);
                tempRoot.Expanded = true;
                tempRoot.Text = string.Format("Root({0})", tempRole.RoleName);
                tempRoot.ToolTip = string.Format("{0}:{1}", catalog.OrderNo, tempRoot.Text);
                root.ChildNodes.Add(tempRoot);
            }
            for (int i = 0; i < parentCatalogs.Count; i++) {
                TreeNode tempNode = GetTreeNodeByValue(root, parentCatalogs[i].NodeCode);
                RoleCatalog roleCatalog = Array.Find(roleCatalogs, delegate (RoleCatalog find) {
                    return (find.CatalogID == parentCatalogs[i].NodeID);
                });
                if (roleCatalog != null) {
                    tempNode.Value = string.Format("{0}:{1}", tempNode.Value, roleCatalog.RoleCatalogID);
                    SelectTreeNode(tempNode);
                }
            } if (root.ChildNodes.Count > 0) {
                lsMember.Nodes.Add(root);
                btnSave.Enabled = true;
            } else {
                btnSave.Enabled = false;
            }
            // When the selected role is the administrator's own mapped role and that role is not a
            // system admin role, save is disabled and the button gets a tooltip message.
            if (RoleTree1.CurrentRoleID == TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.RoleID && !TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.IsSysAdminRole) {
                btnSave.Enabled = false;
                btnSave.ToolTip = "当前角色自身不能修改，须由父角色修改！";
            }
        }
    }
}
