/*
 * Turns a composite choice answer into an IMS item result. Session data comes from the base
 * answer's ID, submit time, attempt count and status. Each stored sub-answer adds one response
 * variable and one outcome variable to the same item session. ToIMSXML only serialises what
 * ToIMSItemResult builds, so the two methods share one output shape.
 */
using System.Collections.Generic;

namespace QTM
{
    /// <summary>
    /// 复合选择题回答
    /// </summary>
    public class CompositeChoiceAnswer : QuestionAnswer
    {
        /// <summary>
        /// Keyed by string, but the key itself is never written out; only each value's ID and Value
        /// reach the result.
        /// </summary>
        Dictionary<string , SubChoiceAnswer> _subChoiceAnswer;

        public CompositeChoiceAnswer()
        {
            _subChoiceAnswer = new Dictionary<string , SubChoiceAnswer>();
        }

        public Dictionary<string, SubChoiceAnswer> SubChoiceAnswer
        {
            get { return _subChoiceAnswer; }
        }

        public override IMS.ItemResult ToIMSItemResult()
        {
            IMS.ItemResult ir = new IMS.ItemResult(this.ID, this.SubmitTime);
            ir.DateStamp = this.SubmitTime;

            IMS.ItemSession isItemSession = new IMS.ItemSession();
            isItemSession.NumAttempts = this.NumAttempts;
            isItemSession.CompletionStatus = GetIMSCompletionStatus(this.Status);
            isItemSession.SessionStatus = GetIMSSessionStatus(this.Status);

            // Both variables for a sub-answer reuse that sub-answer's ID, so the pair is tied
            // together by identifier in the session.
            foreach (SubChoiceAnswer scaAnswer in _subChoiceAnswer.Values)
            {
                IMS.ResponseVariable rvResponse = new IMS.ResponseVariable();
                rvResponse.Identifier = scaAnswer.ID;
                rvResponse.Value.Add(new IMS.Value(scaAnswer.Value));
                isItemSession.ItemVariable.Add(rvResponse);

                IMS.OutcomeVariable scScore = new IMS.OutcomeVariable(scaAnswer.ID);
                scScore.Value.Add(new IMS.Value("0"));
                isItemSession.ItemVariable.Add(scScore);
            }
            ir.ItemSession = isItemSession;
            
            return ir;
        }



        public override string ToIMSXML()
        {
            return this.ToIMSItemResult().ToXML();
        }
    }
}
