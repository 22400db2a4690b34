/*
 * Turns one free-text answer into an IMS item result by combining the inherited ID, submit time,
 * attempt count, status and score with the stored text, and ToIMSXML serializes that result.
 * ToIMSItemResult builds a fresh object on every call, so later changes to Value show up in the
 * next export.
 */
using System;

namespace QTM
{
    public class ExtendedTextAnswer:QuestionAnswer
    {
        private String _value;
        public String Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Builds one item session holding two variables: a response variable with the raw text and
        /// an outcome variable with Score as text. Both use the identifier Response, so readers
        /// must tell them apart by variable type.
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
