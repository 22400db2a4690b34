/*
 * Carries a catalog type as an ID, a name and a description, serializable and exposed through
 * pass-through properties.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CMS
{
    /// <summary>
    /// The attribute lets the runtime's serializers process instances; the three fields are an int
    /// and two strings, which need no extra support.
    /// </summary>
    [Serializable]
    public class CMS_CatalogType
    {
        #region 字段
        private int typeIDField;

        private string typeNameField;

        private string descriptionField;
        #endregion
        /// 构造函数
        public CMS_CatalogType() { }
        /// 构造函数
        public CMS_CatalogType(int typeID, string typeName, string description)
        {
            // Values are stored without trimming or null checks; after the empty constructor
            // TypeID is 0 and both strings are null.
            this.typeIDField = typeID;
            this.typeNameField = typeName;
            this.descriptionField = description;
        }

        #region 属性
        /// <summary>
        /// Type ID
        /// </summary>
        public int TypeID
        {
            get { return this.typeIDField; }
            set { this.typeIDField = value; }
        }

        /// <summary>
        /// Type Name
        /// </summary>
        public string TypeName
        {
            get { return this.typeNameField; }
            set { this.typeNameField = value; }
        }

        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }
        #endregion
    }
}
