/*
 * Holds a product main type's name and remark as two string properties; it has no key field of its
 * own and no logic.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.TrainingProgram
{
    /// <summary>
    /// 产品大类（表 Ec_ProductmainType）
    /// </summary>
    [Serializable]
    public class Ec_ProductmainType
    {
        /// <summary>
        /// Both start as null and accept any string, including empty values.
        /// </summary>
        private string productMainTypeNameField;
        private string remarkField;

        /// <summary>
        /// 大类名称
        /// </summary>
        public string ProductMainTypeName
        {
            get { return this.productMainTypeNameField; }
            set { this.productMainTypeNameField = value; }
        }

        /// <summary>
        /// 说明
        /// </summary>
        public string Remark
        {
            get { return this.remarkField; }
            set { this.remarkField = value; }
        }
    }
}
