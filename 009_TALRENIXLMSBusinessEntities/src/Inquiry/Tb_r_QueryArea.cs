/*
 * Links a query, through QueryID, to one area described by an AreaType string and an AreaCode
 * string, and has its own ID. Each value is a private field behind a get/set property.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
    /// <summary>
    /// Tb_r_QueryArea的实体定义
    /// </summary>
    [Serializable]
    public class Tb_r_QueryArea
    {
        #region
        //ID
        private int iDField = 0;

        //AreaType
        private string areaTypeField = string.Empty;

        //AreaCode
        private string areaCodeField = string.Empty;

        //QueryID
        private int queryIDField = 0;
        #endregion

        #region 构造函数
        /// <summary>
        /// 无参的构造体
        /// </summary>
        public Tb_r_QueryArea()
        {
        }

        /// <summary>
        /// 有参构造体
        /// </summary>
        public Tb_r_QueryArea(int id, string areaType, string areaCode, int queryID)
        {
            // With the parameterless constructor, the field initializers leave the strings as
            // string.Empty and the ints as 0. This constructor overwrites them with its arguments,
            // so passing null here gives a null AreaType or AreaCode.
            this.iDField = id;
            this.areaTypeField = areaType;
            this.areaCodeField = areaCode;
            this.queryIDField = queryID;
        }
        #endregion

        #region 属性

        /// <summary>
        /// ID 属性
        /// </summary>
        public int ID
        {
            get { return this.iDField; }
            set { this.iDField = value; }
        }

        /// <summary>
        /// AreaType 属性
        /// </summary>
        public string AreaType
        {
            get { return this.areaTypeField; }
            set { this.areaTypeField = value; }
        }

        /// <summary>
        /// AreaCode 属性
        /// </summary>
        public string AreaCode
        {
            get { return this.areaCodeField; }
            set { this.areaCodeField = value; }
        }

        /// <summary>
        /// QueryID 属性
        /// </summary>
        public int QueryID
        {
            // QueryID is the only link to the query, and nothing here checks that it is non-zero.
            get { return this.queryIDField; }
            set { this.queryIDField = value; }
        }
        #endregion
    }
}
