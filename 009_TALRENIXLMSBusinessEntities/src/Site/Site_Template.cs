/*
 * Defines two serializable study-site records. Site_Template describes a banner template that a
 * site owns through SiteID. It holds the template's name, path, preview image URL, description,
 * status, and creator and modifier audit values. Site_FunctionType lists a module type with a
 * name, an order number and a status. Each class exposes its private fields through pass-through
 * properties and has an empty constructor plus one that sets every field.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Site
{
    /// <summary>
    /// 学习园地公告栏（banner）模板
    /// </summary>
    [Serializable]
    public class Site_Template
    {
        #region 字段
        private int templateIDField;

        /// <summary>
        /// The owning site ID; a single int means each template belongs to one site, and the site's
        /// existence is not checked.
        /// </summary>
        private int siteIDField;

        private string nameField;

        /// <summary>
        /// Path and ImageUrl are independent strings, and neither is validated or derived from the
        /// other.
        /// </summary>
        private string pathField;

        private string imageUrlField;

        private string descriptionField;

        /// <summary>
        /// Documented as 1 for normal and 0 for cancelled, though other ints are still stored.
        /// </summary>
        private int statusField;

        /// <summary>
        /// Creator and Modifier are string names with no IDs, unlike Ex_e_Resource, which keeps
        /// both.
        /// </summary>
        private string creatorField;

        private System.DateTime createTimeField;

        private string modifierField;

        /// <summary>
        /// The modify time is only what the caller sets, and changing another property does not
        /// refresh it. It stays at DateTime.MinValue after the empty constructor if never assigned.
        /// </summary>
        private System.DateTime modifyTimeField;
        #endregion
        /// 构造函数
        public Site_Template() { }
        /// 构造函数
        public Site_Template(int templateID, int siteID, string name, string path, string imageUrl, string description, int status, string creator, System.DateTime createTime, string modifier, System.DateTime modifyTime)
        {
            // All eleven values are assigned in declaration order.
            this.templateIDField = templateID;
            this.siteIDField = siteID;
            this.nameField = name;
            this.pathField = path;
            this.imageUrlField = imageUrl;
            this.descriptionField = description;
            this.statusField = status;
            this.creatorField = creator;
            this.createTimeField = createTime;
            this.modifierField = modifier;
            this.modifyTimeField = modifyTime;
        }

        #region 属性
        /// <summary>
        /// 学习园地公告栏（banner）模板ID
        /// </summary>
        public int TemplateID
        {
            get { return this.templateIDField; }
            set { this.templateIDField = value; }
        }

        /// <summary>
        /// 所属学习园地ID
        /// </summary>
        public int SiteID
        {
            get { return this.siteIDField; }
            set { this.siteIDField = value; }
        }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        /// <summary>
        /// 模板路径
        /// </summary>
        public string Path
        {
            get { return this.pathField; }
            set { this.pathField = value; }
        }

        /// <summary>
        /// 模板大图
        /// </summary>
        public string ImageUrl
        {
            get { return this.imageUrlField; }
            set { this.imageUrlField = value; }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        /// <summary>
        /// 状态1：正常 0：取消
        /// </summary>
        public int Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator
        {
            get { return this.creatorField; }
            set { this.creatorField = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public System.DateTime CreateTime
        {
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }

        /// <summary>
        /// 修改人
        /// </summary>
        public string Modifier
        {
            get { return this.modifierField; }
            set { this.modifierField = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public System.DateTime ModifyTime
        {
            get { return this.modifyTimeField; }
            set { this.modifyTimeField = value; }
        }
        #endregion
    }

    /// <summary>
    /// 学习园地模块类型
    /// </summary>
    [Serializable]
    public class Site_FunctionType
    {
        #region 字段
        /// <summary>
        /// Documented as the module type ID, in the same wording as Site_Config_Usercontrol.TypeID.
        /// </summary>
        private int typeIDField;

        private string typeNameField;

        /// <summary>
        /// The order number is a plain int that allows ties and gaps, so any sort by it needs its
        /// own tie-break.
        /// </summary>
        private int orderNOField;

        /// <summary>
        /// Status is an open int code that defaults to 0.
        /// </summary>
        private int statusField;
        #endregion
        /// 构造函数
        public Site_FunctionType() { }
        /// 构造函数
        public Site_FunctionType(int typeID, string typeName, int orderNO, int status)
        {
            // The four arguments go straight into the fields.
            this.typeIDField = typeID;
            this.typeNameField = typeName;
            this.orderNOField = orderNO;
            this.statusField = status;
        }

        #region 属性
        /// <summary>
        /// 学习园地模块类型ID
        /// </summary>
        public int TypeID
        {
            get { return this.typeIDField; }
            set { this.typeIDField = value; }
        }

        /// <summary>
        /// 学习园地模块类型名称
        /// </summary>
        public string TypeName
        {
            get { return this.typeNameField; }
            set { this.typeNameField = value; }
        }

        /// <summary>
        /// 顺序号
        /// </summary>
        public int OrderNO
        {
            get { return this.orderNOField; }
            set { this.orderNOField = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
        #endregion
    }
}
