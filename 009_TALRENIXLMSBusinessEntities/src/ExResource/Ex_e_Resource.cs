/*
 * Holds an extended learning resource and a smaller carrier of resource attributes. Ex_e_Resource
 * keeps the name, location and description, three string classification codes, a points rule and
 * score, and a publish state. It also keeps separate creator and modifier IDs, names and
 * timestamps. ResourceParmBase repeats the name, the three classifications and the state under
 * shorter names, with no ID, points or audit data. Both are serializable, and every property reads
 * and writes its backing field directly.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.ExResource
{
    /// <summary>
    /// 扩充资源
    /// </summary>
    [Serializable]
    public class Ex_e_Resource
    {
        #region 字段
        private int resourceIDField;

        private string resourceNameField;

        /// <summary>
        /// The location is a plain string; no path or URL format is checked.
        /// </summary>
        private string resourceLocationField;

        private string resourceDescField;

        /// <summary>
        /// Type, source and format are held as string codes. They line up with ResourceType,
        /// ResourceFrom and ResourceFormat in ResourceParmBase, but nothing converts between the
        /// two classes.
        /// </summary>
        private string resTypeCodeField;

        private string resFromCodeField;

        private string resFormatCodeField;

        /// <summary>
        /// The points rule ID and the score are separate ints; this class does not derive the score
        /// from the rule.
        /// </summary>
        private int pointsRuleIDField;

        private int exPointsScoreField;

        /// <summary>
        /// The publish state follows the property's 0/1 description, but other ints are stored
        /// without complaint.
        /// </summary>
        private int resourceStateField;

        /// <summary>
        /// The creator and the modifier are each kept twice, as an int ID and a string name, and
        /// this class does not keep the pair in sync.
        /// </summary>
        private int creatorIDField;

        private string creatorField;

        private System.DateTime createTimeField;

        private int modifierIDField;

        private string modifierField;

        /// <summary>
        /// Both timestamps hold DateTime.MinValue after the empty constructor. ModifyTime is not
        /// refreshed when another property changes.
        /// </summary>
        private System.DateTime modifyTimeField;
        #endregion

        /// 构造函数
        public Ex_e_Resource() { }
        /// 构造函数
        public Ex_e_Resource(int resourceID, string resourceName, string resourceLocation, string resourceDesc, string resTypeCode, string resFromCode, string resFormatCode, int pointsRuleID, int exPointsScore, int resourceState, int creatorID, string creator, System.DateTime createTime, int modifierID, string modifier, System.DateTime modifyTime)
        {
            // All sixteen values are assigned as passed, in declaration order.
            this.resourceIDField = resourceID;
            this.resourceNameField = resourceName;
            this.resourceLocationField = resourceLocation;
            this.resourceDescField = resourceDesc;
            this.resTypeCodeField = resTypeCode;
            this.resFromCodeField = resFromCode;
            this.resFormatCodeField = resFormatCode;
            this.pointsRuleIDField = pointsRuleID;
            this.exPointsScoreField = exPointsScore;
            this.resourceStateField = resourceState;
            this.creatorIDField = creatorID;
            this.creatorField = creator;
            this.createTimeField = createTime;
            this.modifierIDField = modifierID;
            this.modifierField = modifier;
            this.modifyTimeField = modifyTime;
        }

        #region 属性
        /// <summary>
        /// 资源ID
        /// </summary>
        public int ResourceID
        {
            get { return this.resourceIDField; }
            set { this.resourceIDField = value; }
        }

        /// <summary>
        /// 资源名称
        /// </summary>
        public string ResourceName
        {
            get { return this.resourceNameField; }
            set { this.resourceNameField = value; }
        }

        /// <summary>
        /// 资源存放地址
        /// </summary>
        public string ResourceLocation
        {
            get { return this.resourceLocationField; }
            set { this.resourceLocationField = value; }
        }

        /// <summary>
        /// 资源描述
        /// </summary>
        public string ResourceDesc
        {
            get { return this.resourceDescField; }
            set { this.resourceDescField = value; }
        }

        /// <summary>
        /// 资源类型
        /// </summary>
        public string ResTypeCode
        {
            get { return this.resTypeCodeField; }
            set { this.resTypeCodeField = value; }
        }

        /// <summary>
        /// 资源来源
        /// </summary>
        public string ResFromCode
        {
            get { return this.resFromCodeField; }
            set { this.resFromCodeField = value; }
        }

        /// <summary>
        /// 资源格式
        /// </summary>
        public string ResFormatCode
        {
            get { return this.resFormatCodeField; }
            set { this.resFormatCodeField = value; }
        }

        /// <summary>
        /// 积分规则
        /// </summary>
        public int PointsRuleID
        {
            get { return this.pointsRuleIDField; }
            set { this.pointsRuleIDField = value; }
        }

        /// <summary>
        /// 积分
        /// </summary>
        public int ExPointsScore
        {
            get { return this.exPointsScoreField; }
            set { this.exPointsScoreField = value; }
        }

        /// <summary>
        /// 状态（0:未发布；1：已发布）
        /// </summary>
        public int ResourceState
        {
            get { return this.resourceStateField; }
            set { this.resourceStateField = value; }
        }

        /// <summary>
        /// 树状维护人ID
        /// </summary>
        public int CreatorID
        {
            get { return this.creatorIDField; }
            set { this.creatorIDField = value; }
        }

        /// <summary>
        /// 维护人
        /// </summary>
        public string Creator
        {
            get { return this.creatorField; }
            set { this.creatorField = value; }
        }

        /// <summary>
        /// 维护时间
        /// </summary>
        public System.DateTime CreateTime
        {
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }

        /// <summary>
        /// 编辑人ID
        /// </summary>
        public int ModifierID
        {
            get { return this.modifierIDField; }
            set { this.modifierIDField = value; }
        }

        /// <summary>
        /// 编辑人
        /// </summary>
        public string Modifier
        {
            get { return this.modifierField; }
            set { this.modifierField = value; }
        }

        /// <summary>
        /// 编辑时间
        /// </summary>
        public System.DateTime ModifyTime
        {
            get { return this.modifyTimeField; }
            set { this.modifyTimeField = value; }
        }
        #endregion
    }

    /// <summary>
    /// A mutable, serializable bag of resource attributes. Its fields are declared next to their
    /// properties rather than grouped in a region.
    /// </summary>
    [Serializable]
    public class ResourceParmBase
    {
        private string resourceName;

        /// <summary>
        /// Each property here is a direct get/set over its private field, with no trimming or null
        /// handling.
        /// </summary>
        public string ResourceName
        {
            get { return resourceName; }
            set { resourceName = value; }
        }

        private string resourceType;

        public string ResourceType
        {
            get { return resourceType; }
            set { resourceType = value; }
        }

        private string resourceFrom;

        public string ResourceFrom
        {
            get { return resourceFrom; }
            set { resourceFrom = value; }
        }

        private string resourceFormat;

        public string ResourceFormat
        {
            get { return resourceFormat; }
            set { resourceFormat = value; }
        }

        /// <summary>
        /// ResourceState is the only value-type member, so after construction it is 0 while the
        /// four strings are null.
        /// </summary>
        private int resourceState;

        public int ResourceState
        {
            get { return resourceState; }
            set { resourceState = value; }
        }

        /// <summary>
        /// The explicit empty constructor adds nothing beyond the defaults, and no constructor
        /// fills the fields.
        /// </summary>
        public ResourceParmBase()
        { 
        }
    }
}
