/*
 * Holds a score type as a pair of code and name strings, set through the two-argument constructor
 * or the properties, with no validation.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
    /// <summary>
    /// 成绩类型信息类
    /// </summary>
    [Serializable]
    public class Tb_b_ScoreType
    {
        /// <summary>
        /// 新建一个成绩类型信息对象
        /// </summary>
        public Tb_b_ScoreType(){}

        /// <summary>
        /// 根据指定的 代码，名称 新建一个成绩类型信息对象
        /// </summary>
        public Tb_b_ScoreType(string scoreTypeCode, string scoreTypeName)
        {
            // Both values are stored as given, so a null or empty code or name is accepted; the
            // parameterless constructor leaves both null.
            this.scoreTypeCodeField = scoreTypeCode;
            this.scoreTypeNameField = scoreTypeName;
        }

        private string scoreTypeCodeField;

        private string scoreTypeNameField;

        /// <summary>
        /// 获取或设置代码
        /// </summary>
        public string ScoreTypeCode
        {
            get { return this.scoreTypeCodeField; }
            set { this.scoreTypeCodeField = value; }
        }

        /// <summary>
        /// 获取或设置名称
        /// </summary>
        public string ScoreTypeName
        {
            get { return this.scoreTypeNameField; }
            set { this.scoreTypeNameField = value; }
        }
    }
}
