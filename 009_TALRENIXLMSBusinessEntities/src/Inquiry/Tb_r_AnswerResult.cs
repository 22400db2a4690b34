/*
 * Stores one subjective answer as a serializable record that ties the answer text to a batch ID
 * and a title ID. The full constructor sets all four fields, and the properties pass through to
 * them.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
    //实体对象：主观题答案 
    [Serializable]
    public class Tb_r_AnswerResult
    {
        //构造函数：默认构造函数
        public Tb_r_AnswerResult()
        { }
        //构造函数：完全构造函数
        public Tb_r_AnswerResult(int answerResultID, int batchID, int titleID, string answer)
        {
            // No argument is validated, so an empty or null answer is kept exactly as passed.
            this.answerResultIDField = answerResultID;
            // batchID and titleID are adjacent ints, so swapping them in a call compiles without
            // error.
            this.batchIDField = batchID;
            this.titleIDField = titleID;
            this.answerField = answer;
        }

        //答案记录ID
        private int answerResultIDField;
        public int AnswerResultID
        {
            get { return this.answerResultIDField; }
            set { this.answerResultIDField = value; }
        }
        //批次ID
        private int batchIDField;
        public int BatchID
        {
            get { return this.batchIDField; }
            set { this.batchIDField = value; }
        }
        //题目ID
        private int titleIDField;
        public int TitleID
        {
            get { return this.titleIDField; }
            set { this.titleIDField = value; }
        }
        //答案
        private string answerField;
        public string Answer
        {
            get { return this.answerField; }
            set { this.answerField = value; }
        }
    }
}
