/*
 * Holds one candidate's answers to a test paper (identity, submit time, total duration, score,
 * mastery value, per-section timings and per-question answers) and converts them into an IMS
 * assessment result. Callers fill the two collections in place through their properties, then call
 * ToIMSAssessmentResult or ToIMSXML, which read every field at call time.
 */
using System;
using System.Collections.Generic;
using IMS;

namespace QTM
{
    public class TestPaperAnswer
    {
        public const string _sourceId = "http://www.exam-source.example/";
        private string _id;
        private DateTime _submitTime;
        private int _duration;
        private float _score;
        private float _masteryValue;

        private List<SectionAnswerState> _sectionAnswerState;
        private Dictionary<string, QuestionAnswer> _questionAnswer;

        /// <summary>
        /// Both constructors create empty collections, so the collection getters never return null;
        /// this one leaves ID null until it is set.
        /// </summary>
        public TestPaperAnswer()
        {
            _sectionAnswerState = new List<SectionAnswerState>();
            _questionAnswer = new Dictionary<string, QuestionAnswer>();
        }

        public TestPaperAnswer(string id)
        {
            _sectionAnswerState = new List<SectionAnswerState>();
            _questionAnswer = new Dictionary<string, QuestionAnswer>();
            _id = id;
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime SubmitTime
        {
            get { return _submitTime; }
            set { _submitTime = value; }
        }

        public int Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
        
        public float Score
        {
            get { return _score; }
            set { _score = value; }
        }

        public float MasteryValue
        {
            get { return _masteryValue; }
            set { _masteryValue = value; }
        }

        /// <summary>
        /// There is no setter, so sections are added to this list in place.
        /// </summary>
        public List<SectionAnswerState> SectionAnswerState
        {
            get { return _sectionAnswerState; }
        }

        /// <summary>
        /// Only the values are converted; the keys play no part in the IMS output.
        /// </summary>
        public Dictionary<string, QuestionAnswer> QuestionAnswer
        {
            get { return _questionAnswer; }
        }

        public AssessmentResult ToIMSAssessmentResult()
        {
            AssessmentResult result = new AssessmentResult();
            Context ctx = new Context();
            // The session identifier pairs the fixed source constant with this answer's ID.
            ctx.SessionIdentifier.Add(new SessionIdentifier(_sourceId, _id));
            result.Context = ctx;
            TestResult tResult = new TestResult(_id, _submitTime);
            TestSession session = new TestSession();
            session.Duration = _duration;
            foreach (SectionAnswerState s in _sectionAnswerState)
            {
                // One part duration per section, in list order.
                session.PartDuration.Add(new PartDuration(s.ID, s.Duration));
            }
            OutcomeVariable ov = new OutcomeVariable("Score");
            ov.MasteryValue = _masteryValue;
            // The score is written as text using the current culture, so 7.5 may become "7,5"
            // where a comma is the decimal separator.
            ov.Value.Add(new Value(_score.ToString()));
            session.OutcomeVariable.Add(ov);
            tResult.TestSession = session;
            result.TestResult = tResult;
            foreach (QuestionAnswer qa in _questionAnswer.Values)
            {
                result.ItemResult.Add(qa.ToIMSItemResult());
            }
            return result;
        }

        public string ToIMSXML()
        {
            // A new result is built and serialized on every call.
            return ToIMSAssessmentResult().ToXML();
        }
    }
}
