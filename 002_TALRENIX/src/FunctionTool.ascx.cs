/*
 * Builds the back-office function menu for the current administrator on every load. It reads
 * functions that have a main page from the user's own function grants or, when there are none,
 * from the grants of the user's role. It collects their groups and builds each group's path under
 * a root node with code "00" by splitting the group code into two-character levels. Function
 * leaves carry the value "fid:group:function" and open their first page URL in the "mainFrame"
 * frame. The root child "0001" is then dropped, and the tree is reordered recursively so that
 * groups come first, by OrderNo and code, followed by functions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Exercise;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.Controls;
using TALRENIX.LMS.WebBase;

using Open.Security;
using Open.Security.Provider;

using Node = TALRENIX.LMS.BusinessEntities.Security.Node;

public class Admin_Controls_FunctionTool : System.Web.UI.UserControl
{
    protected TreeView treeFuntions;

    FunctionGroupFunctionRelationLogic functionGroupRelationManager = new FunctionGroupFunctionRelationLogic();
    RoleFunctionRelationLogic roleFunctionRelationManager = new RoleFunctionRelationLogic();
    FunctionPageUrlRelationLogic functionPageUrlRelationLogic = new FunctionPageUrlRelationLogic();
    UserFunctionRelationLogic userFunctionRelationManager = new UserFunctionRelationLogic();

    protected string Tools = "";

    /// <summary>
    /// Distinct groups found for the loaded functions; LoadTreeFuntion fills and sorts this list on
    /// each load.
    /// </summary>
    List<Node> findFunctionGroups = new List<Node>();
    private static FunctionGroupLogic functionGroupLogic = new FunctionGroupLogic();
    private static RoleLogic roleLogic = new RoleLogic();

    protected void Page_Load(object sender, EventArgs e)
    {
        LoadTreeFuntion();
    }

    private string doUrlFormat(string url)
    {
        // Matching is a case-insensitive substring test, so any URL containing these paths gets
        // the query appended; e.g. ".../Admin/User/Default.aspx" with role ID 5 becomes
        // ".../Admin/User/Default.aspx?roleid=5".
        if (url.IndexOf("Admin/Role/Default.aspx", StringComparison.InvariantCultureIgnoreCase) != -1)
        {
            return string.Format("{0}?roleid={1}", url, WebSession.Administrator.MapRole.RoleID);
        }
        else if (url.IndexOf("Admin/User/Default.aspx", StringComparison.InvariantCultureIgnoreCase) != -1)
        {
            return string.Format("{0}?roleid={1}", url, WebSession.Administrator.MapRole.RoleID);
        }
        else if (url.IndexOf("Admin/FunctionGroup/Default.aspx", StringComparison.InvariantCultureIgnoreCase) != -1)
        {
            // Both function-group pages open with groupid 0.
            return string.Format("{0}?groupid={1}", url, 0);
        }
        else if (url.IndexOf("Admin/FunctionGroup_Function/Default.aspx", StringComparison.InvariantCultureIgnoreCase) != -1)
        {
            return string.Format("{0}?groupid={1}", url, 0);
        }
        else
        {
            return url;
        }
    }

    private void LoadTreeFuntion()
    {
        userFunctionRelationManager.Manager = WebSession.Administrator;
        // The typed array is held as object[]; later checks on its runtime type, RoleFunction[] or
        // UserFunction[], decide which casts apply.
        object[] childRolefunctions = (UserFunction[])userFunctionRelationManager.GetAllMembers(" AND functionID in (select functionID from dbo.Site_PageUrl where IsMainPage=1)");

        // Role grants are used only when the administrator has no direct grants with a main page;
        // the two sources are never merged.
        if (childRolefunctions.Length == 0)
        {
            Role role = new Role();
            role.RoleID = WebSession.Administrator.MapRole.RoleID;
            roleFunctionRelationManager.Manager = role;

            childRolefunctions = (RoleFunction[])roleFunctionRelationManager.GetAllMembers(" AND functionID in (select functionID from dbo.Site_PageUrl where IsMainPage=1)");
        }


        for (int i = 0; i < childRolefunctions.Length; i++)
        {
            if (childRolefunctions is RoleFunction[])
            {
                // Each group is looked up only once; Find returns null when no collected group has
                // this ID.
                if (findFunctionGroups.Find(delegate(Node findNode)
                {
                    return ((RoleFunction)childRolefunctions[i]).FunctionGroupID == findNode.NodeID;
                }) == null)
                {
                    Node tempCatalog = functionGroupLogic.GetNodeByID(((RoleFunction)childRolefunctions[i]).FunctionGroupID);
                    findFunctionGroups.Add(tempCatalog);
                }
            }
            else
            {
                if (findFunctionGroups.Find(delegate(Node findNode)
                {
                    return ((UserFunction)childRolefunctions[i]).FunctionGroupID == findNode.NodeID;
                }) == null)
                {
                    Node tempCatalog = functionGroupLogic.GetNodeByID(((UserFunction)childRolefunctions[i]).FunctionGroupID);
                    findFunctionGroups.Add(tempCatalog);
                }
            }
        }

        // Sorting by code puts a group before its descendants, because a code is a prefix of its
        // children's codes, e.g. "0001" before "000102".
        findFunctionGroups.Sort(delegate(Node nodeA, Node nodeB)
        {
            return nodeA.NodeCode.CompareTo(nodeB.NodeCode);
        });

        TreeNode tnfRoot = new TreeNode();
        tnfRoot.Value = "00";
        // The root's text comes from the group whose code is "00"; clicking the root only expands
        // it.
        tnfRoot.Text = functionGroupLogic.GetNodeByNodeCode(tnfRoot.Value).NodeName;
        tnfRoot.SelectAction = TreeNodeSelectAction.Expand;
        tnfRoot.Expanded = true;

        for (int i = 0; i < findFunctionGroups.Count; i++)
        {
            // Returns the node for this group's code, creating any missing ancestor levels under
            // the root.
            TreeNode tnGroup = GetTreeNodeByValue(tnfRoot, findFunctionGroups[i].NodeCode);
            object[] childfunctions;

            if (childRolefunctions is RoleFunction[])
            {
                childfunctions = Array.FindAll((RoleFunction[])childRolefunctions, find => find.FunctionGroupID == findFunctionGroups[i].NodeID);
            }
            else
            {
                childfunctions = Array.FindAll((UserFunction[])childRolefunctions, find => find.FunctionGroupID == findFunctionGroups[i].NodeID);
            }

            List<Function> findListFunction = new List<Function>();

            foreach (object tempObject in childfunctions)
            {
                Function temp = new Function();

                if (tempObject is RoleFunction)
                {
                    temp.FunctionID = ((RoleFunction)tempObject).FunctionID;
                }
                else
                {
                    temp.FunctionID = ((UserFunction)tempObject).FunctionID;
                }
                
                // Each grant supplies only the FunctionID, so the full Function is loaded by
                // primary key; functions with Status 0 are left out.
                temp = (Function)functionGroupRelationManager.GetMemberByPkValue(temp);

                if (temp.Status == 0)
                {
                    continue;
                }

                findListFunction.Add(temp);
            }

            // Functions within a group are ordered by OrderNo, and SortChildNode later keeps this
            // order.
            findListFunction.Sort(delegate(Function FunA, Function FunB)
            {
                return FunA.OrderNo.CompareTo(FunB.OrderNo);
            });

            foreach (Function f in findListFunction)
            {
                TreeNode fTreeNode = new TreeNode();

                functionPageUrlRelationLogic.Manager = f;

                PageUrl[] fPageUrl = (PageUrl[])functionPageUrlRelationLogic.GetAllMembers("");

                fTreeNode.Text = f.FunctionName;
                // The "fid" prefix marks function leaves so that SortChildNode can tell them apart
                // from group nodes.
                fTreeNode.Value = string.Format("fid:{0}:{1}", f.FunctionGroupID, f.FunctionID);
                // Only the function's first page URL is used, prefixed with WebUtility.AppPath and
                // passed through doUrlFormat.
                fTreeNode.NavigateUrl = doUrlFormat(string.Format("{0}{1}", WebUtility.AppPath,fPageUrl[0].PageURL));
                fTreeNode.ToolTip = f.Description;
                fTreeNode.Target = "mainFrame";

                tnGroup.ChildNodes.Add(fTreeNode);
            }
        }

        treeFuntions.Nodes.Clear();

        //去掉未在一级分组下的节点。
        ArrayList findFisrt = new ArrayList(tnfRoot.ChildNodes.Count);

        foreach (TreeNode temp in tnfRoot.ChildNodes)
        {
            // Matches only the exact code "0001"; removing that child also removes every group and
            // function built beneath it.
            if (temp.Value == "0001")
            {
                findFisrt.Add(temp);
            }
        }

        // Nodes are collected first and removed afterwards, so the child collection is not changed
        // while it is being enumerated.
        foreach (TreeNode temp in findFisrt)
        {
            tnfRoot.ChildNodes.Remove(temp);
        }

        if (tnfRoot.ChildNodes.Count == 0)
        {
            // Marks the root text when no function group is left to show.
            tnfRoot.Text += "（未分配任何后台管理功能）";
        }

        SortChildNode(tnfRoot);

        treeFuntions.Nodes.Add(tnfRoot);
    }

    /// <summary>
    /// Groups are ordered by OrderNo and then by code, and functions follow them in the order they
    /// were added.
    /// </summary>
    private void SortChildNode(TreeNode node)
    {
        if (node.ChildNodes.Count > 0)
        {
            List<TreeNode> groupNodes = new List<TreeNode>() ;
            List<TreeNode> functionNodes = new List<TreeNode>();

            foreach (TreeNode temp in node.ChildNodes)
            {
                // Function leaves are recognised by "fid" in their value; all other children are
                // treated as groups.
                if (temp.Value.IndexOf("fid") != -1)
                {
                    functionNodes.Add(temp);
                }
                else
                {
                    groupNodes.Add(temp);
                }
            }

            groupNodes.Sort(
                delegate(TreeNode A, TreeNode B)
                {
                    // Group ToolTips hold "OrderNo:Name", so the part before the first colon is
                    // the sort key; e.g. tooltips "2:Users" and "1:Roles" put Roles first, and an
                    // equal OrderNo falls back to comparing codes.
                    int orderNoA = int.Parse(A.ToolTip.Split(':')[0]);
                    int orderNoB = int.Parse(B.ToolTip.Split(':')[0]);

                    int compareResult = orderNoA.CompareTo(orderNoB);

                    if (compareResult == 0)
                    {
                        return A.Value.CompareTo(B.Value);
                    }

                    return compareResult;
                }
            );

            // Functions go after all groups and keep the order they already had.
            groupNodes.AddRange(functionNodes);

            node.ChildNodes.Clear();

            foreach (TreeNode temp in groupNodes)
            {
                node.ChildNodes.Add(temp);
            }

            // Recurses into every child; function leaves have no children, so they stop at the
            // first check.
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                SortChildNode(node.ChildNodes[i]);
            }
        }
    }

    private TreeNode GetTreeNodeByValue(TreeNode root, string value)
    {
        TreeNode tnResult = null;
        ArrayList ia = new ArrayList();
        int iIndex = 0;

        // Visits each two-character prefix of the code: for "000102" that is "00", "0001" and
        // "000102".
        for (int i = 0; i < value.Length; i++)
        {

            if ((i + 1) % 2 == 0)
            {
                string temp = value.Substring(0, i + 1);

                // An existing node is reused; for "00" this is the root itself, since its value is
                // "00".
                TreeNode tntemp = doGetTreeNodeByValue(root, temp);

                if (tntemp == null)
                {
                    tntemp = new TreeNode();

                    tntemp.Expanded = false;

                    FunctionGroup fg = (FunctionGroup)functionGroupLogic.GetNodeByNodeCode(temp);

                    tntemp.Value = fg.NodeCode;

                    tntemp.Text = fg.NodeName;

                    // SortChildNode reads this "OrderNo:Name" form back to order sibling groups.
                    tntemp.ToolTip = string.Format("{0}:{1}", fg.OrderNo, fg.NodeName);

                    tntemp.SelectAction = TreeNodeSelectAction.Expand;

                    IRole editRole = WebSession.Administrator.MapRole;

                    // For a non-system-admin role every group starts expanded; for a system admin
                    // only codes of up to six characters, which is three levels, start expanded.
                    if (!editRole.IsSysAdminRole)
                    {
                        tntemp.Expanded = true;
                    }
                    else
                    {
                        if (tntemp.Value.Length <= 6)
                        {
                            tntemp.Expanded = true;
                        }
                        else
                        {
                            tntemp.Expanded = false;
                        }
                    }

                    // A new node is attached to the node for the previous prefix, which is the
                    // last entry in ia.
                    if (iIndex > 0)
                    {
                        ((TreeNode)ia[iIndex - 1]).ChildNodes.Add(tntemp);
                    }
                }

                ia.Add(tntemp);

                iIndex++;
            }

            if (i + 1 >= value.Length)
            {
                // After the last character, the result is the node for the longest even-length
                // prefix.
                tnResult = (TreeNode)ia[ia.Count - 1];
            }
        }

        return tnResult;
    }

    private TreeNode doGetTreeNodeByValue(TreeNode node, string value)
    {
        TreeNode tnResult = null;

        //等于直接返回
        if (node.Value == value)
        {
            tnResult = node;

            return tnResult;
        }

        // The search descends only into nodes whose value is a prefix of the sought code; "fid"
        // leaves never are, so it skips them.
        if (value.StartsWith(node.Value))
        {
            foreach (TreeNode childNode in node.ChildNodes)
            {
                tnResult = doGetTreeNodeByValue(childNode, value);

                if (tnResult != null)
                {
                    return tnResult;
                }
            }
        }

        return null;
    }
}
