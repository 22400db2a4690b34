/*
 * Describes a recruit batch by its RecruitBatchID, a BatchCode and a BatchName, each stored in a
 * private field behind a plain get/set property.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.Teaching
{
    /// <summary>
    /// RecruitBatch的实体定义(招生批次实体)
    /// </summary>
    [Serializable]
    public class RecruitBatch 
    {
        #region
            //RecruitBatchID
            private int recruitBatchIDField;
            //BatchCode
            private string batchCodeField;
            //BatchName
            private string batchNameField;
        #endregion
        
        #region 构造函数
        /// <summary>
        /// 无参的构造体
        /// </summary>
        public RecruitBatch()
        {
        }
        
        /// <summary>
        /// 有参构造体
        /// </summary>
        public RecruitBatch(int recruitBatchID, string batchCode, string batchName)
        {
            // The three-argument constructor fills every field. The parameterless constructor
            // leaves the ID at 0 and both strings null, so code that reads BatchCode or BatchName
            // must allow for null.
            this.recruitBatchIDField = recruitBatchID;
            this.batchCodeField = batchCode;
            this.batchNameField = batchName;
        }
        #endregion
        
        #region 属性
        /// <summary>
        /// RecruitBatchID 属性
        /// </summary>
        public int RecruitBatchID
        {
            // RecruitBatchID is the same int that Online_r_BatchCourseExercise and
            // StudentSchoolInfo carry as RecruitBatchID.
            get { return this.recruitBatchIDField; }
            set { this.recruitBatchIDField = value; }
        }
        
        /// <summary>
        /// BatchCode 属性
        /// </summary>
        public string BatchCode
        {
            get { return this.batchCodeField; }
            set { this.batchCodeField = value; }
        }
        
        /// <summary>
        /// BatchName 属性
        /// </summary>
        public string BatchName
        {
            get { return this.batchNameField; }
            set { this.batchNameField = value; }
        }
        #endregion
    }
}
