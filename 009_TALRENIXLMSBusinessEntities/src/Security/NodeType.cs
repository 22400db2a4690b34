namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 树节点的类型
    /// </summary>
    public enum NodeType
    {
        /// <summary>
        /// 有子节点的节点
        /// </summary>
        Group,
        /// <summary>
        /// 没有子节点的节点
        /// </summary>
        Leaf
    }
}
