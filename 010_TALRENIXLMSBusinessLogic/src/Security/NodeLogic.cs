/*
 * Base class for tree services over Node. Save and Remove hand off to subclass hooks. Tree loading
 * fills each node's ChildNodes from doGetSubNodeIDList, which each subclass answers from its own
 * table. Loading clears and rebuilds the children of the node that is passed in, so the caller's
 * object is changed in place and also returned. The state filters decide whether disabled nodes
 * appear, and the typed overload prunes the loaded children down to group or leaf kinds.
 */
using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    /// <summary>
    /// 树节点（角色、功能组、栏目）服务基类
    /// </summary>
    public abstract class NodeLogic
    {
        /// <summary>
        /// 缺省只取启用（State=1）的节点
        /// </summary>
        protected static readonly int[] DefaultStateFilter = new int[] { 1 };

        /// <summary>
        /// 管理时取启用和禁用（State=1、0）的节点
        /// </summary>
        protected static readonly int[] ManagerStateFilter = new int[] { 1, 0 };

        /// <summary>
        /// 保存节点
        /// </summary>
        public void Save(Node node)
        {
            doSave(node);
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        public void Remove(Node node)
        {
            doRemove(node);
        }

        /// <summary>
        /// 取节点下启用的子节点装入其ChildNodes；recursive为true时装入整棵子树
        /// </summary>
        public Node GetNodeTree(Node node, bool recursive)
        {
            return doGetNodeTree(node, recursive, DefaultStateFilter);
        }

        /// <summary>
        /// 同GetNodeTree，但也装入禁用的子节点（供管理使用）
        /// </summary>
        public Node GetNodeTreeForManager(Node node, bool recursive)
        {
            return doGetNodeTree(node, recursive, ManagerStateFilter);
        }

        /// <summary>
        /// 同GetNodeTree，但只装入类型在nodeTypes中的子节点
        /// </summary>
        public Node GetNodeTree(Node node, NodeType[] nodeTypes, bool recursive)
        {
            // Loads the enabled children first, because the type test below reads them.
            GetNodeTree(node, recursive);
            node.ChildNodes.RemoveAll(delegate(Node child)
            {
                // A child counts as a group when it has enabled children. With recursive loading
                // those children are already in ChildNodes; otherwise one extra query per child
                // checks for them.
                bool isGroup = recursive ? child.ChildNodes.Count > 0 : doGetSubNodeIDList(child.NodeID, DefaultStateFilter).Length > 0;
                // Removes children whose kind is not listed. For example, nodeTypes {Leaf} keeps
                // only childless children. Only direct children are pruned, and deeper levels stay
                // unfiltered.
                return System.Array.IndexOf(nodeTypes, isGroup ? NodeType.Group : NodeType.Leaf) < 0;
            });
            return node;
        }

        private Node doGetNodeTree(Node node, bool recursive, int[] stateFilter)
        {
            // Clearing first keeps repeated calls on the same node from doubling its children.
            node.ChildNodes.Clear();
            foreach (Node child in doGetSubNodeIDList(node.NodeID, stateFilter))
            {
                // In recursive mode each child is filled depth-first with the same state filter.
                // Otherwise children are added without loading their own children.
                node.ChildNodes.Add(recursive ? doGetNodeTree(child, true, stateFilter) : child);
            }
            return node;
        }

        /// <summary>
        /// FunctionGroupLogic and RoleLogic throw SecurityException here rather than return null.
        /// </summary>
        public abstract Node GetNodeByID(int nodeID);

        public abstract Node GetNodeByNodeCode(string nodeCode);

        protected abstract void doSave(Node node);

        protected abstract void doRemove(Node node);

        /// <summary>
        /// 取父节点下状态在stateFilter中的子节点
        /// </summary>
        protected abstract Node[] doGetSubNodeIDList(int parentID, int[] stateFilter);
    }
}
