/*
 * Models a node in a resource-library navigation tree: each node has an id, name, link,
 * description and group, plus a list of child nodes of the same type, so one root instance holds
 * the whole tree. The XmlAttribute and XmlElement markings let XmlSerializer write the scalar
 * values as attributes and the children as nested elements. All constructors chain to the
 * five-argument one, two static factories return fixed marker nodes, and CloneObject produces a
 * deep copy by recursing through the children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.LMSReports
{
    /// <summary>
    /// 资源库节点树基类
    /// </summary>
    [Serializable]
    public class SourceTree
    {
        #region 成员变量
        private Guid _SourceId;      
        private string _SourceName;      
        private SourceGroup _SourceGroup;
        private string _Description;
        
        private string _PostUrl;
        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置资源库节点ID
        /// </summary>
        [XmlAttribute]
        public Guid SourceId
        {
            get { return _SourceId; }
            set { _SourceId = value; }
        }

        /// <summary>
        /// 获取或设置资源库节点名
        /// </summary>
        [XmlAttribute]
        public string SourceName
        {
            get { return _SourceName; }
            set { _SourceName = value; }
        }

        /// <summary>
        /// 获取或设置资源库节点链接地址
        /// </summary>
        [XmlAttribute]
        public string PostUrl
        {
            get { return _PostUrl; }
            set { _PostUrl = value; }
        }

        /// <summary>
        /// 获取或设置资源库节点描述
        /// </summary>
        [XmlAttribute]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        /// <summary>
        /// 获取或设置资源库节点所属类别
        /// </summary>
        [XmlAttribute]
        public SourceGroup SourceGroups
        {
            // XmlSerializer writes an enum attribute by member name, so a node in the default
            // group serializes as Operate.
            get { return _SourceGroup; }
            set { _SourceGroup = value; }
        }       
      

        /// <summary>
        /// 获取或设置资源库节点数根列集合
        /// </summary>
        [XmlElement]
        public List<SourceTree> SourceTreeNode
        {
            // The setter accepts null, and CloneObject carries a null list over as null rather
            // than as an empty list.
            get { return _SourceTreeNode; }
            set { _SourceTreeNode = value; }
        }
        /// <summary>
        /// Initialised at declaration, so every constructor yields a node with an empty, non-null
        /// child list before its body runs.
        /// </summary>
        List<SourceTree> _SourceTreeNode = new List<SourceTree>(); 
        #endregion 属性定义结束

        #region 构造函数
        /// <summary>
        /// Stores the arguments as given; the children come from the field initializer, not from a
        /// parameter.
        /// </summary>
        public SourceTree(Guid sourceId, string sourceName, SourceGroup sourceGroup,string postUrl,string description)
        {             
            _SourceId = sourceId;
            _SourceName = sourceName;
            _SourceGroup = sourceGroup;
            _PostUrl = postUrl;
            _Description = description;
        }

        /// <summary>
        /// Fills the link and description with empty strings rather than null.
        /// </summary>
        public SourceTree(Guid sourceId, string sourceName, SourceGroup sourceGroup)
            : this(sourceId, sourceName, sourceGroup, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Uses Guid.Empty as the id and Operate as the group.
        /// </summary>
        public SourceTree(string sourceName)
            : this(Guid.Empty, sourceName, SourceGroup.Operate, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Parameterless form, which XmlSerializer needs to create nodes while reading XML; yields
        /// an empty id, empty strings and the Operate group.
        /// </summary>
        public SourceTree()
            :this(Guid.Empty, string.Empty, SourceGroup.Operate,string.Empty,string.Empty)
        {
        }
        #endregion 

        #region 静态构造方法
        /// <summary>
        /// 退出节点
        /// </summary>
        /// <returns></returns>
        public static SourceTree QuitSourceTreeNode()
        {
            // Each call builds a new instance with the same fixed id, so two results share that id
            // but are separate objects that can be changed independently.
            return new SourceTree(new Guid("10000000-1000-1000-1000-100000000000"), "退出后台管理", SourceGroup.Operate, "~/Logout.aspx", "退出登录SourceTreeNode");
        }

        /// <summary>
        /// 专家论坛末级用以补充数据完整的节点
        /// </summary>
        /// <returns></returns>
        public static SourceTree FootSourceTreeNode()
        {
            // Follows the same pattern as the factory above, with a different fixed id and an
            // empty link.
            return new SourceTree(new Guid("11111111-1111-1111-1111-111111111111"), "最后子节点", SourceGroup.Operate, "", "最后子节点SourceTreeNode");
        }
        #endregion

        /// <summary>
        /// 复制对象
        /// </summary>
        /// <returns></returns>
        public SourceTree CloneObject()
        {
            // Copies the scalar fields first; strings are immutable, and Guid and the enum are
            // value types, so sharing them does not tie the copy to the original.
            SourceTree copy = new SourceTree(_SourceId, _SourceName, _SourceGroup, _PostUrl, _Description);
            if (_SourceTreeNode == null)
            {
                copy._SourceTreeNode = null;
            }
            else
            {
                //逐个复制子节点，得到原对象的完整副本
                copy._SourceTreeNode = new List<SourceTree>(_SourceTreeNode.Count);
                foreach (SourceTree node in _SourceTreeNode)
                {
                    // The recursion makes the copy deep at every level, and null entries are kept
                    // as null at the same positions; for example, a root with two children that
                    // each hold one grandchild produces five new nodes.
                    copy._SourceTreeNode.Add(node == null ? null : node.CloneObject());
                }
            }
            return copy;
        }

        /// <summary>
        /// Nested inside SourceTree, so outside code names it as SourceTree.SourceGroup.
        /// </summary>
        public enum SourceGroup
        {
            CmsTopic,
            BbsForum,
            Operate,
            UserCustomModule,
            NoAdmin,
            ReportServer
        }
    }
}
