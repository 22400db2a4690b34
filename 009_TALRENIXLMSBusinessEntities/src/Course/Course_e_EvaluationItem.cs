/*
 * Carries one evaluation item as a code, name, remark and score, using plain get/set properties
 * over private fields with no logic of their own.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.Course
{
    /// <summary>
    /// Course_e_EvaluationItem的实体定义(测评的评价项目字典表)
    /// </summary>
    [Serializable]
    public class Course_e_EvaluationItem 
    {
        #region
            //EvaluationItemCode
            private string evaluationItemCodeField;
            //EvaluationItemName
            private string evaluationItemNameField;
            //Remark
            private string remarkField;
            /// <summary>
            /// Score has no constructor parameter, so an item built with the three-argument
            /// constructor keeps the int default of 0 until Score is set.
            /// </summary>
            private int scoreField;
        #endregion

        #region 构造函数
        /// <summary>
        /// 无参的构造体
        /// </summary>
        public Course_e_EvaluationItem()
        {
        }
        
        /// <summary>
        /// 有参构造体
        /// </summary>
        public Course_e_EvaluationItem(string evaluationItemCode, string evaluationItemName, string remark)
        {
            // Only the code, name and remark are assigned here. The private fields are what
            // [Serializable] binary serialization stores, so renaming one changes the serialized
            // form.
            this.evaluationItemCodeField = evaluationItemCode;
            this.evaluationItemNameField = evaluationItemName;
            this.remarkField = remark;
        }
        #endregion
        
        #region 属性
        /// <summary>
        /// EvaluationItemCode 属性
        /// </summary>
        public string EvaluationItemCode
        {
            get { return this.evaluationItemCodeField; }
            set { this.evaluationItemCodeField = value; }
        }
        
        /// <summary>
        /// EvaluationItemName 属性
        /// </summary>
        public string EvaluationItemName
        {
            get { return this.evaluationItemNameField; }
            set { this.evaluationItemNameField = value; }
        }
        
        /// <summary>
        /// Remark 属性
        /// </summary>
        public string Remark
        {
            get { return this.remarkField; }
            set { this.remarkField = value; }
        }

        /// <summary>
        /// Score reads and writes scoreField like the other properties, and applies no range check.
        /// </summary>
        public int Score
        {
            get { return this.scoreField; }
            set { this.scoreField = value; }
        }
        #endregion
    }
}
