/*
 * Turns one single-choice answer into an IMS item result with the same shape as
 * ExtendedTextAnswer: the inherited ID, submit time, attempts, status and score plus the stored
 * choice string, which ToIMSXML serializes.
 */
using System;

namespace QTM
{
    public class SingleChoiceAnswer:QuestionAnswer
    {
        private String _value;
        public String Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Value is stored as one string inside the response variable, so exactly one choice value
        /// is exported; the outcome variable, also named Response, carries Score as text.
        /// </summary>
        public override IMS.ItemResult ToIMSItemResult()
        {
            IMS.ItemResult itemResult = new IMS.ItemResult(ID, SubmitTime);
            itemResult.DateStamp = SubmitTime;
            IMS.ItemSession itemSession = new IMS.ItemSession();
            itemSession.NumAttempts = NumAttempts;
            itemSession.CompletionStatus = GetIMSCompletionStatus(Status);
            itemSession.SessionStatus = GetIMSSessionStatus(Status);
            IMS.ResponseVariable responseVariable = new IMS.ResponseVariable();
            responseVariable.Identifier = "Response";
            responseVariable.Value.Add(new IMS.Value(_value));
            itemSession.ItemVariable.Add(responseVariable);
            IMS.OutcomeVariable outcomeVariable = new IMS.OutcomeVariable("Response");
            outcomeVariable.Value.Add(new IMS.Value(Score.ToString()));
            itemSession.ItemVariable.Add(outcomeVariable);

            itemResult.ItemSession = itemSession;
            return itemResult;
        }
        public override string ToIMSXML()
        {
            return ToIMSItemResult().ToXML();
        }
    }
}
