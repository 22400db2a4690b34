/*
 * Pairs an integer PathID with a TypeIDs string. This class stores the string as given and does
 * not split or parse it.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.Site
{
    /// <summary>
    /// Tb_s_Site_config_controltype_policy实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Site_Config_Controltype_policy
    {
        private int pathIDField;
        private string typeIDsField;
        /// <summary>
        /// Tb_s_Site_config_controltype_policy
        /// </summary>
        public Site_Config_Controltype_policy()
        {}
        #region Model
        /// <summary>
        /// Assigns both values with no checks; a null TypeIDs is kept as null.
        /// </summary>
        public Site_Config_Controltype_policy(
            int pathID,
            string typeIDs
        )
        {
            this.pathIDField = pathID;
            this.typeIDsField = typeIDs;
        }
        public int PathID
        {
            set { this.pathIDField = value; }
            get { return this.pathIDField; }
        }
        public string TypeIDs
        {
            set { this.typeIDsField = value; }
            get { return this.typeIDsField; }
        }
        #endregion Model


    }
}
