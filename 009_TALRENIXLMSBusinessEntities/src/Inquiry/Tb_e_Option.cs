/*
 * Holds one answer option for a question: its own ID, the ID of the question it belongs to, its
 * text and a length limit for free-text input. Tb_e_OptionCollection groups these options in a
 * list together with a question type.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
    [Serializable]
    public class Tb_e_Option
    {
        private int optionIDField;
        private int titleIDField;
        private string optionNameField;
        private int otherLengthField;

        #region 构造函数
        /// <summary>
        /// Leaves OptionID, TitleID and OtherLength at 0 and OptionName at null.
        /// </summary>
        public Tb_e_Option()
        {
        }
        /// <summary>
        /// 实体构造函数
        /// </summary>
        /// <param name="optionID">编号PK</param>
        /// <param name="titleID">试题编号</param>
        /// <param name="optionName">选项内容</param>
        /// <param name="otherLength">若其它选项的填写的最大长度</param>
        public Tb_e_Option(int optionID,
            int titleID,
            string optionName,
            int otherLength)
        {

            // Values are stored as given; the constructor does not check that titleID refers to an
            // existing question or that otherLength is non-negative.
            this.optionIDField = optionID;
            this.titleIDField = titleID;
            this.optionNameField = optionName;
            this.otherLengthField = otherLength;
        }
        #endregion
        #region 属性
        /// <summary>
        /// 编号PK
        /// </summary>
        public int OptionID
        {
            get
            {
                return this.optionIDField;
            }
            set
            {
                this.optionIDField = value;
            }
        }

        /// <summary>
        /// 试题编号
        /// </summary>
        public int TitleID
        {
            get
            {
                return this.titleIDField;
            }
            set
            {
                this.titleIDField = value;
            }
        }

        /// <summary>
        /// 选项内容（case 4 这个字段用于存储答案）
        /// </summary>
        public string OptionName
        {
            // Because one question type reuses this field for its answer, code reading OptionName
            // must know the question type to tell option text from a stored answer.
            get
            {
                return this.optionNameField;
            }
            set
            {
                this.optionNameField = value;
            }
        }

        /// <summary>
        /// 若其它选项的填写的最大长度
        /// </summary>
        public int OtherLength
        {
            get
            {
                return this.otherLengthField;
            }
            set
            {
                this.otherLengthField = value;
            }
        }
        #endregion
    }
}
