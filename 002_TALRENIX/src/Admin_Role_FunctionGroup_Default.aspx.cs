/*
 * Shows and edits which functions a role holds, as a checkbox tree of function groups with
 * function leaves. LoadMemberTree builds the tree: a role whose parent ID is 0 sees the whole
 * group hierarchy and every active function, and any other role sees only the open groups and
 * active functions its parent role holds, laid out by two-character code prefixes and sorted by
 * order number. Each function leaf carries its group and function IDs, plus the role-function
 * record ID when the current role already holds it; such leaves and all their ancestors are
 * checked. btnSave_Click walks the posted tree, turns check marks into add or delete commands,
 * applies them, rebuilds the tree and clears cached role data.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.WebBase;

public partial class Admin_Role_FunctionGroup_Default : BasePage
{
    /// <summary>
    /// Relation helpers whose Manager property is reassigned before each query; doloadFunction,
    /// LoadMemberTree and btnSave_Click all overwrite it, so each query runs for whatever role or
    /// group was set just before it.
    /// </summary>
    private FunctionGroupFunctionRelationLogic functionGroupRelationManager = new FunctionGroupFunctionRelationLogic(null);
    private RoleFunctionRelationLogic roleFunctionRelationManager = new RoleFunctionRelationLogic(null);
    /// <summary>
    /// Filled by LoadSelectedRole and drained by btnSave_Click; a new list comes with each page
    /// instance, so commands do not carry over between requests.
    /// </summary>
    private List<RoleFunctionCommand> selectedRoles = new List<RoleFunctionCommand>();


    /// <summary>
    /// Static, so one instance of each logic object is shared by every request to this page.
    /// </summary>
    private static FunctionGroupLogic functionGroupLogic = new FunctionGroupLogic();
    private static RoleLogic roleLogic = new RoleLogic();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Attaches the client-side script call CheckEvent() to clicks in the tree; it runs in the
        // browser, not on the server.
        this.lsMember.Attributes.Add("onclick", "CheckEvent()");
    }

    /// <summary>
    /// Rebuilds lsMember from scratch; besides serving as an event handler it is called directly by
    /// btnSave_Click after saving.
    /// </summary>
    protected void LoadMemberTree(object sender, EventArgs e)
    {
        lsMember.Nodes.Clear();
        // A parent role ID of 0 is treated as top level: the role may choose from every group and
        // active function instead of only those its parent holds.
        if (RoleTree1.ParentRoleID == 0)
        {
            Node root = new FunctionGroup();
            root = functionGroupLogic.GetNodeTree(root, true);

            TreeNode treeNode = new TreeNode();
            treeNode.Expanded = true;
            this.lsMember.Nodes.Add(treeNode);
            // GetNodeTree fills the hierarchy under an empty FunctionGroup, and its first child
            // becomes the top tree node, so the tree shows that child's subtree rather than the
            // empty holder.
            doLoadTree(treeNode, root.ChildNodes[0]);
            // Function leaves are added only after the group skeleton exists, because
            // doloadFunction reads each group ID back from the node values.
            doloadFunction(lsMember.Nodes[0]);
            btnSave.Enabled = true;
            return;
        }
        else
        {
            Role role = new Role();
            role.RoleID = this.RoleTree1.ParentRoleID;
            this.roleFunctionRelationManager.Manager = role;
            // Both lookups reuse one Role object and the shared helper: first the parent's
            // records, then the current role's, each with an empty filter.
            RoleFunction[] parentRoleFunctions = (RoleFunction[])this.roleFunctionRelationManager.GetAllMembers("");

            role.RoleID = this.RoleTree1.CurrentRoleID;
            this.roleFunctionRelationManager.Manager = role;
            RoleFunction[] roleFunctions = (RoleFunction[])this.roleFunctionRelationManager.GetAllMembers("");

            List<Node> parentFunctionGroups = new List<Node>();
            // Collects each group referenced by the parent's records once, dropping groups that
            // are not open; the Find on NodeID skips groups already added.
            for (int i = 0; i < parentRoleFunctions.Length; i++)
            {
                if (parentFunctionGroups.Find(findNode => parentRoleFunctions[i].FunctionGroupID == findNode.NodeID) == null)
                {
                    Node parentFunctionGroup = functionGroupLogic.GetNodeByID(parentRoleFunctions[i].FunctionGroupID);
                    if (parentFunctionGroup.IsStateOpen)
                    {
                        parentFunctionGroups.Add(parentFunctionGroup);
                    }
                }
            }
            // A code sorts before any longer code it prefixes, e.g. 0012 before 001203;
            // SortChildNode later reorders siblings by order number anyway.
            parentFunctionGroups.Sort((nodeA, nodeB) => { return nodeA.NodeCode.CompareTo(nodeB.NodeCode); });

            TreeNode rootFunctionGroupNode = new TreeNode();
            // Every group chain is resolved from this node, since GetTreeNodeByValue first looks
            // up the two-character prefix of each code, which matches here for codes beginning
            // with 00.
            rootFunctionGroupNode.Value = "00";
            rootFunctionGroupNode.Text = functionGroupLogic.GetNodeByNodeCode(rootFunctionGroupNode.Value).NodeName;
            rootFunctionGroupNode.Expanded = true;
            for (int i = 0; i < parentFunctionGroups.Count; i++)
            {
                // Finds or creates the node for the group's full code, creating any missing
                // ancestor nodes along the way.
                TreeNode functionGroupTreeNode = this.GetTreeNodeByValue(rootFunctionGroupNode, parentFunctionGroups[i].NodeCode);
                RoleFunction[] parentRoleFunctionPerFGs = Array.FindAll<RoleFunction>(parentRoleFunctions, find => find.FunctionGroupID == parentFunctionGroups[i].NodeID);
                RoleFunction[] rolePerFGs = Array.FindAll<RoleFunction>(roleFunctions, find => find.FunctionGroupID == parentFunctionGroups[i].NodeID);


                foreach (RoleFunction parentFunction in parentRoleFunctionPerFGs)
                {
                    Function function = new Function();
                    function.FunctionID = parentFunction.FunctionID;
                    // Reloads the function by primary key to get its name and status.
                    function = (Function)this.functionGroupRelationManager.GetMemberByPkValue(function);
                    if (function.Status == 0) continue; //去掉不可用的资安
                    TreeNode roleFunctionTreeNode = new TreeNode();
                    roleFunctionTreeNode.Expanded = true;
                    functionGroupTreeNode.ChildNodes.Add(roleFunctionTreeNode);
                    roleFunctionTreeNode.Text = function.FunctionName;
                    // Leaf value format is fid:groupID:functionID; LoadSelectedRole and
                    // SortChildNode rely on the fid marker and on this field order.
                    roleFunctionTreeNode.Value = string.Format("fid:{0}:{1}", function.FunctionGroupID, function.FunctionID);

                    // Matches on function ID alone, across all of the current role's records.
                    RoleFunction currRF = Array.Find<RoleFunction>(roleFunctions, find => find.FunctionID == function.FunctionID);
                    if (currRF != null)
                    {
                        // A fourth field holds the existing record ID, e.g. fid:3:17:42;
                        // LoadSelectedRole uses it to skip re-adding a held function and to delete
                        // the right record when unchecked.
                        roleFunctionTreeNode.Value = roleFunctionTreeNode.Value + ":" + currRF.RoleFunctionID;
                        this.SelectTreeNode(roleFunctionTreeNode);
                    }
                }
            }
            this.SortChildNode(rootFunctionGroupNode);
            // With no visible group the tree stays empty and saving is disabled, since
            // btnSave_Click reads the first tree node.
            if (rootFunctionGroupNode.ChildNodes.Count > 0)
            {
                this.lsMember.Nodes.Add(rootFunctionGroupNode);
                btnSave.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
            }
            //角色自己不可以修改自己，只有角色的父角色才可以设置
            if (this.RoleTree1.CurrentRoleID == WebSession.Administrator.MapRole.RoleID && !WebSession.Administrator.MapRole.IsSysAdminRole)
            {
                btnSave.Enabled = false;
                // This check runs last so it overrides the enabling done above.
                btnSave.ToolTip = "当前角色自身不能修改，须由父角色修改！";
            }
        }
    }
    /// <summary>
    /// Recursively reorders children: group nodes by the order number before the colon in their
    /// ToolTip, ties broken by code, then function leaves after all groups in their existing order.
    /// Example: tooltips 2:A and 1:B give B then A.
    /// </summary>
    private void SortChildNode(TreeNode node)
    {
        if (node.ChildNodes.Count > 0)
        {
            List<TreeNode> sortNodes = new List<TreeNode>();
            List<TreeNode> funcNodes = new List<TreeNode>();
            foreach (TreeNode o in node.ChildNodes)
            {
                // Function leaves carry no ToolTip, so they are split out before the sort parses
                // one.
                if (o.Value.IndexOf("fid") != -1)
                {
                    funcNodes.Add(o);
                }
                else
                {
                    sortNodes.Add(o);
                }
            }
            sortNodes.Sort(delegate(TreeNode A, TreeNode B)
            {
                int orderA = int.Parse(A.ToolTip.Split(':')[0]);
                int orderB = int.Parse(B.ToolTip.Split(':')[0]);
                int compareResult = orderA.CompareTo(orderB);
                if (compareResult == 0)
                    return A.Value.CompareTo(B.Value);
                else
                    return compareResult;
            });
            sortNodes.AddRange(funcNodes);
            // The collection is cleared and refilled because sorting happened in a separate list.
            node.ChildNodes.Clear();
            foreach (TreeNode o in sortNodes)
            {
                node.ChildNodes.Add(o);
            }
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                this.SortChildNode(node.ChildNodes[i]);
            }
        }
    }
    /// <summary>
    /// Checks the node and every ancestor up to the top, so a group shows checked when any function
    /// beneath it is held.
    /// </summary>
    private void SelectTreeNode(TreeNode node)
    {
        node.Checked = true;
        if (node.Parent != null)
        {
            this.SelectTreeNode(node.Parent);
        }

    }
    /// <summary>
    /// Walks the code two characters at a time: for 001203 it resolves 00, 0012 and 001203, reusing
    /// nodes found under root, creating missing ones under the previous prefix's node, and returns
    /// the last one. An empty code returns null.
    /// </summary>
    private TreeNode GetTreeNodeByValue(TreeNode root, string value)
    {
        TreeNode treeNode = null;
        System.Collections.ArrayList target = new System.Collections.ArrayList();
        int index = 0;
        for (int i = 0; i < value.Length; i++)
        {
            if ((i + 1) % 2 == 0)
            {
                string currentValue = value.Substring(0, i + 1);
                TreeNode currentNode = doGetTreeNodeByValue(root, currentValue);
                if (currentNode == null)
                {
                    currentNode = new TreeNode();
                    currentNode.Expanded = true;
                    // A new node takes its code, name and an OrderNo:Name ToolTip from the group
                    // record; SortChildNode parses that order number.
                    FunctionGroup fg = (FunctionGroup)functionGroupLogic.GetNodeByNodeCode(currentValue);
                    currentNode.Value = fg.NodeCode;
                    currentNode.Text = fg.NodeName;
                    currentNode.ToolTip = fg.OrderNo + ":" + fg.NodeName;
                    if (index > 0)
                    {
                        ((TreeNode)target[index - 1]).ChildNodes.Add(currentNode);
                    }
                }
                target.Add(currentNode);
                index++;
            }
            // On the last character the result is the node for the longest complete prefix
            // handled.
            if (i + 1 >= value.Length)
            {
                treeNode = (TreeNode)target[target.Count - 1];
            }
        }
        return treeNode;
    }
    /// <summary>
    /// Depth-first search that only descends into nodes whose value is a prefix of the wanted code,
    /// skipping unrelated branches; returns null when nothing matches.
    /// </summary>
    private TreeNode doGetTreeNodeByValue(TreeNode node, string value)
    {
        TreeNode targetNode = null;
        if (node.Value == value)
        {
            targetNode = node;
            return targetNode;
        }
        if (value.StartsWith(node.Value))
        {
            foreach (TreeNode o in node.ChildNodes)
            {
                targetNode = doGetTreeNodeByValue(o, value);
                if (targetNode != null)
                {
                    return targetNode;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Copies the group hierarchy into tree nodes, storing each group's numeric NodeID as the
    /// value, which doloadFunction converts back.
    /// </summary>
    private void doLoadTree(TreeNode treeNode, Node node)
    {
        treeNode.Text = node.NodeName;
        treeNode.Value = node.NodeID.ToString();
        for (int i = 0; i < node.ChildNodes.Count; i++)
        {
            TreeNode childTreeNode = new TreeNode();
            childTreeNode.Expanded = true;
            treeNode.ChildNodes.Add(childTreeNode);
            doLoadTree(childTreeNode, node.ChildNodes[i]);
        }
    }
    /// <summary>
    /// Post-order: child groups are handled before this group's leaves are added, so the recursion
    /// never reaches a leaf whose fid value would fail Convert.ToInt32.
    /// </summary>
    private void doloadFunction(TreeNode functionGroupTreeNode)
    {
        for (int i = 0; i < functionGroupTreeNode.ChildNodes.Count; i++)
        {
            doloadFunction(functionGroupTreeNode.ChildNodes[i]);
        }
        FunctionGroup fg = new FunctionGroup();
        fg.NodeID = Convert.ToInt32(functionGroupTreeNode.Value);
        fg.KeyName = "FunctionGroupID";
        this.functionGroupRelationManager.Manager = fg;
        // The filter keeps only functions with Status 1; the Manager set just above scopes the
        // query to this group.
        Function[] parentFunctions = (Function[])this.functionGroupRelationManager.GetAllMembers(" AND Status=1 ");

        Role role = new Role();
        role.RoleID = this.RoleTree1.CurrentRoleID;
        this.roleFunctionRelationManager.Manager = role;
        // Fetches only the current role's records for this group, so the match below is per group.
        RoleFunction[] functionInfos = (RoleFunction[])this.roleFunctionRelationManager.GetAllMembers(String.Format(" AND FunctionGroupID={0}", fg.NodeID));

        foreach (Function function in parentFunctions)
        {
            TreeNode roleFunctionTreeNode = new TreeNode();
            roleFunctionTreeNode.Text = function.FunctionName;
            roleFunctionTreeNode.Value = string.Format("fid:{0}:{1}", function.FunctionGroupID, function.FunctionID);
            functionGroupTreeNode.ChildNodes.Add(roleFunctionTreeNode);

            RoleFunction currRF = Array.Find<RoleFunction>(functionInfos, find => find.FunctionID == function.FunctionID);
            if (currRF != null)
            {
                roleFunctionTreeNode.Value = roleFunctionTreeNode.Value + ":" + currRF.RoleFunctionID;
                this.SelectTreeNode(roleFunctionTreeNode);
            }
        }
    }

    /// <summary>
    /// Post-order walk over the posted tree that turns each function leaf into a command: checked
    /// without a record ID becomes add, unchecked becomes delete, checked with a record ID yields
    /// nothing. Group nodes are skipped.
    /// </summary>
    private void LoadSelectedRole(TreeNode node)
    {
        foreach (TreeNode childNode in node.ChildNodes)
        {
            LoadSelectedRole(childNode);
        }
        if (node.Value.StartsWith("fid"))
        {
            string[] itemValue = node.Value.Split(':');
            RoleFunction roleFunctionInfo = new RoleFunction();
            roleFunctionInfo.FunctionGroupID = Convert.ToInt32(itemValue[1]);
            roleFunctionInfo.FunctionID = Convert.ToInt32(itemValue[2]);
            roleFunctionInfo.CreateTime = DateTime.Now;
            roleFunctionInfo.Creator = WebSession.Administrator.LoginName;
            // Three fields mean the role holds no record yet, so the ID is 0.
            roleFunctionInfo.RoleFunctionID = itemValue.Length == 4 ? Convert.ToInt32(itemValue[3]) : 0;
            roleFunctionInfo.RoleID = this.RoleTree1.CurrentRoleID;

            RoleFunctionCommand command = new RoleFunctionCommand();
            command.m_RoleFunction = roleFunctionInfo;
            if (node.Checked && roleFunctionInfo.RoleFunctionID == 0)
            {
                command.m_Command = "add";
            }
            else if (!node.Checked)
            {
                // An unchecked leaf is marked delete whether or not it had a record ID.
                command.m_Command = "delete";
            }
            // Leaves that need no change leave m_Command null and are dropped.
            if (!string.IsNullOrEmpty(command.m_Command))
                selectedRoles.Add(command);
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Reads the tree with the check marks as posted back, so lsMember must still hold the tree
        // from the last LoadMemberTree.
        LoadSelectedRole(lsMember.Nodes[0]);
        Role role = new Role();
        role.RoleID = this.RoleTree1.CurrentRoleID;
        // The role is set on the shared helper here because LoadSelectedRole does not set it.
        this.roleFunctionRelationManager.Manager = role;
        foreach (RoleFunctionCommand command in selectedRoles)
        {
            if (command.m_Command == "add")
            {
                this.roleFunctionRelationManager.Associate(command.m_RoleFunction);
            }
            if (command.m_Command == "delete")
            {
                this.roleFunctionRelationManager.ReleaseAssociate(command.m_RoleFunction);
            }
        }
        // Rebuilding refreshes leaf values with the new record IDs, so a second save does not add
        // the same functions again.
        this.LoadMemberTree(sender, e);
        // Clears the cached role-function and role-menu data so later requests read the updated
        // assignments.
        TALRENIX.LMS.BusinessLogic.Caching.BizCacheManager.GetInstance().RemoveCacheItem(this.Cache, TALRENIX.LMS.BusinessLogic.Caching.BizCacheItemEnum.SecurityRoleFunctionInfos);
        TALRENIX.LMS.BusinessLogic.Caching.BizCacheManager.GetInstance().RemoveCacheItem(this.Cache, TALRENIX.LMS.BusinessLogic.Caching.BizCacheItemEnum.SecurityRoleMenu);
        JsUtility.MessageBox("保存完成！", this);
    }

    /// <summary>
    /// Pairs a role-function record with add or delete; m_Command stays null when no change is
    /// needed.
    /// </summary>
    private class RoleFunctionCommand
    {
        public RoleFunction m_RoleFunction;
        public string m_Command;
    }
}
