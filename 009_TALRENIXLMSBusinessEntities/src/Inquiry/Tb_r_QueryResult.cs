/*
 * Records one answer in a survey result as a set of pass-through properties. It holds the result
 * and batch IDs, the question (HeadID), the chosen option ID and any free text.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
    /// <summary>
    /// 调查结果
    /// </summary>
    [Serializable]
    public class Tb_r_QueryResult
    {
        #region 字段
        private int queryResultIDField;

        private int batchIDField;

        /// <summary>
        /// Per the property's note, fill-in answers carry no selection here; when left unset the
        /// value is 0.
        /// </summary>
        private int optionIDField;

        private System.DateTime createTimeField;

        /// <summary>
        /// HeadID names the question the answer belongs to and is set independently of OptionID.
        /// </summary>
        private int headIDField;

        private string resourceTypeCodeField;

        /// <summary>
        /// Free-text content; choice answers may leave it null.
        /// </summary>
        private string otherTextField;

        #endregion
        /// 构造函数
        public Tb_r_QueryResult() { }
        /// 构造函数
        public Tb_r_QueryResult(int queryResultID, int batchID ,int optionID, int headID, string otherText)
        {
            // The constructor receives the result, batch, option and question IDs plus the text.
            // Its argument order differs from the field order, with headID coming fourth.
            this.queryResultIDField = queryResultID;
            this.batchIDField = batchID;
            this.optionIDField = optionID;
            this.headIDField = headID;
            this.otherTextField = otherText;
        }

        #region 属性
        /// <summary>
        /// 调查结果ID
        /// </summary>
        public int QueryResultID
        {
            get { return this.queryResultIDField; }
            set { this.queryResultIDField = value; }
        }

        /// <summary>
        /// 批次ID
        /// </summary>
        public int BatchID
        {
            get { return this.batchIDField; }
            set { this.batchIDField = value; }
        }

        /// <summary>
        /// 选项ID（选择题把选中的选项的ID存入该字段，填空题不存）
        /// </summary>
        public int OptionID
        {
            get { return this.optionIDField; }
            set { this.optionIDField = value; }
        }
        /// <summary>
        /// 问题ID
        /// </summary>
        public int HeadID
        {
            get { return this.headIDField; }
            set { this.headIDField = value; }
        }

        /// <summary>
        /// 选项内容
        /// </summary>
        public string OtherText
        {
            get { return this.otherTextField; }
            set { this.otherTextField = value; }
        }
        #endregion
    }
}
