/*
 * Stores the configuration of one optional study-site module: an ID, a name, a path, an int
 * status, a description and the ID of its module type. All of them are read and written through
 * plain properties.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Site
{
    /// <summary>
    /// 学习园地可选模块配置
    /// </summary>
    [Serializable]
    public class Site_Config_Usercontrol
    {
        #region 字段
        private int iDField;

        private string nameField;

        /// <summary>
        /// The path is kept as a raw string; nothing here checks that it exists or resolves it.
        /// </summary>
        private string pathField;

        /// <summary>
        /// Status is an open int code that defaults to 0.
        /// </summary>
        private int statusField;

        private string descriptionField;

        /// <summary>
        /// Refers to a module type by ID. Site_FunctionType carries a TypeID documented the same
        /// way, but the code does not enforce the link.
        /// </summary>
        private int typeIDField;
        #endregion
        /// 构造函数
        public Site_Config_Usercontrol() { }
        /// 构造函数
        public Site_Config_Usercontrol(int iD, string name, string path, int status, string description, int typeID)
        {
            // The constructor copies all six arguments as given.
            this.iDField = iD;
            this.nameField = name;
            this.pathField = path;
            this.statusField = status;
            this.descriptionField = description;
            this.typeIDField = typeID;
        }

        #region 属性
        /// <summary>
        /// 学习园地可选模块配置ID
        /// </summary>
        public int ID
        {
            get { return this.iDField; }
            set { this.iDField = value; }
        }

        /// <summary>
        /// 学习园地可选模块名称
        /// </summary>
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        /// <summary>
        /// 模块物理路径
        /// </summary>
        public string Path
        {
            get { return this.pathField; }
            set { this.pathField = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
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
        /// 学习园地模块类型ID
        /// </summary>
        public int TypeID
        {
            get { return this.typeIDField; }
            set { this.typeIDField = value; }
        }
        #endregion
    }
}
