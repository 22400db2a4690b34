/*
 * Converts a text-entry answer into an IMS item result. Session data comes from the base answer's
 * attempts and status, and each entered string becomes its own response variable.
 */
using System.Collections.Generic;

namespace QTM
{
    public class TextEntryAnswer : QuestionAnswer
    {
        /// <summary>
        /// One string per blank, in order; the position decides the numbered identifier.
        /// </summary>
        List<string> _value;

        public TextEntryAnswer()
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

            // Identifiers start at 1, so values ["x", "y"] become Response_1 and Response_2. An
            // empty list adds no variables, and no outcome variable is written.
            int iNumbering = 1;
            foreach (string strValue in _value)
            {
                IMS.ResponseVariable rvResponse = new IMS.ResponseVariable();
                rvResponse.Identifier = "Response_" + iNumbering.ToString();
                rvResponse.Value.Add(new IMS.Value(strValue));
                isItemSession.ItemVariable.Add(rvResponse);
                iNumbering++;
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
