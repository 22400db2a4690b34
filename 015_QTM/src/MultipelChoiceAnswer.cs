/*
 * Converts a multiple-choice answer into an IMS item result. All selected identifiers go into one
 * response variable, and the answer's Score goes into an outcome variable, beside session data
 * taken from the base answer's attempts and status.
 */
using System.Collections.Generic;

namespace QTM
{
    /// <summary>
    /// 多项选择题回答
    /// </summary>
    public class MultipelChoiceAnswer : QuestionAnswer
    {
        /// <summary>
        /// Selected choice identifiers, filled in place through the read-only property.
        /// </summary>
        List<string> _value;

        public MultipelChoiceAnswer()
        {
            _value = new List<string>();
        }

        public List<string> Value
        {
            get { return _value; }
        }
    
        public override IMS.ItemResult ToIMSItemResult()
        {
            IMS.ItemResult ir = new IMS.ItemResult(this.ID, this.SubmitTime);
            ir.DateStamp = this.SubmitTime;

            IMS.ItemSession isItemSession = new IMS.ItemSession();
            isItemSession.NumAttempts = this.NumAttempts;
            isItemSession.CompletionStatus = GetIMSCompletionStatus(this.Status);
            isItemSession.SessionStatus = GetIMSSessionStatus(this.Status);
                
            IMS.ResponseVariable rvResponse = new IMS.ResponseVariable();
            // Matches the "Response" identifier used by MultipelChoice's declaration and
            // interaction. An empty list still yields the variable, just with no values.
            rvResponse.Identifier = "Response";
            foreach (string strValue in _value)
            {
                rvResponse.Value.Add(new IMS.Value(strValue));
            }
            isItemSession.ItemVariable.Add(rvResponse);


            IMS.OutcomeVariable scScore = new IMS.OutcomeVariable("Response");
            scScore.Value.Add(new IMS.Value(this.Score.ToString()));
            isItemSession.ItemVariable.Add(scScore);

            ir.ItemSession = isItemSession;

            return ir;
        }

        public override string ToIMSXML()
        {
            return this.ToIMSItemResult().ToXML();
        }
    }
}
