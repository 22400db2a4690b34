/*
 * Holds one section of a test paper and converts it to and from an IMS assessment section.
 * ToIMSAssessmentSection copies the identifier, title, shuffle flag, prompt, judgement rule and
 * each question's assessment item into a new IMS object. LoadIMSAssessementSection goes the other
 * way and rebuilds each question by parsing the XML of its section part. The judgement rule is
 * kept as a type number plus a text string of semicolon-separated items, and both directions
 * rebuild it. The objective and subjective counts are recomputed from the question list each time
 * they are read.
 */
using System;
using System.Collections.Generic;

namespace QTM
{
    public class TestPaperSection:Object
    {
        private String _id;
        private String _title;
        private bool _visible;
        private bool _shuffle;
        private String _prompt;
        /// <summary>
        /// Stored as an int, cast to IMS.JudgementType on export, and converted back with
        /// Convert.ToInt32 on load.
        /// </summary>
        private int _judgementRuleType;
        /// <summary>
        /// Text form of the judgement items; loading writes it as min-max:score pieces joined by
        /// semicolons.
        /// </summary>
        private String _judgementRuleContent;
        private List<Question> _question;

        /// <summary>
        /// The list is created here so that loading can append to it and the count properties can
        /// iterate it.
        /// </summary>
        public TestPaperSection()
        {
            _question = new List<Question>();
        }
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public int JudgementRuleType
        {
            get { return _judgementRuleType; }
            set { _judgementRuleType = value; }
        }
        public string JudgementRuleContent
        {
            get { return _judgementRuleContent; }
            set { _judgementRuleContent = value; }
        }
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
        public bool Shuffle
        {
            get{return _shuffle;}
            set{_shuffle = value;}
        }
        public string Prompt
        {
            get { return _prompt; }
            set { _prompt = value; }
        }

        public List<Question> Question
        {
            get { return _question; }
            set { _question = value; }
        }
        /// <summary>
        /// When the content text is null or empty, this returns an empty rule with no type set and
        /// no items. Otherwise it casts the stored type and passes each semicolon-separated piece,
        /// in order, to JudgementRule.parseToJudgementItem.
        /// </summary>
        private IMS.JudgementRule parseToJudgementRule()
        {
            IMS.JudgementRule judgementRule = new IMS.JudgementRule();
            if (_judgementRuleContent == "" || _judgementRuleContent == null)
                return judgementRule;
            judgementRule.JudgementType = (IMS.JudgementType)this._judgementRuleType;
            string[] items = _judgementRuleContent.Split(';');
            foreach (String item in items)
            {
                IMS.JudgementItem judgementItem = JudgementRule.parseToJudgementItem(item);
                judgementRule.JudgementItem.Add(judgementItem);
            }
            return judgementRule;
        }
        public string ToIMSXML()
        {
            return (ToIMSAssessmentSection()).ToXML();
        }
        public IMS.AssessmentSection ToIMSAssessmentSection()
        {
            IMS.AssessmentSection assessmentSection = new IMS.AssessmentSection();
            try
            {
                assessmentSection.Identifier = this._id;
                assessmentSection.Title = this._title;
                assessmentSection.Ordering = new IMS.Ordering(this._shuffle);
                // The prompt is written as a single paragraph block, which is the block the loader
                // reads back as the first rubric entry.
                assessmentSection.RubricBlock.Block.Add(new IMS.P(this._prompt));
                assessmentSection.JudgementRule = parseToJudgementRule();
                foreach (Question question in _question)
                {
                    assessmentSection.SectionPart.Add(question.ToIMSAssessmentItem());
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
            return assessmentSection;
        }
        public void LoadIMSAssessementSection(IMS.AssessmentSection assessmentSection)
        {
            this._id = assessmentSection.Identifier;
            this._title = assessmentSection.Title;
            this._shuffle = assessmentSection.Ordering.Shuffle;
            this._visible = assessmentSection.Visible;
            this._judgementRuleType = Convert.ToInt32(assessmentSection.JudgementRule.JudgementType);
            // Reset before appending, so each item adds one min-max:score; piece. Items (0,59,0)
            // and (60,100,5) build 0-59:0;60-100:5; and the trim below turns that into
            // 0-59:0;60-100:5.
            this._judgementRuleContent = "";

            foreach (IMS.JudgementItem judgementItem in assessmentSection.JudgementRule.JudgementItem)
            {
                _judgementRuleContent += judgementItem.Min.ToString()
                    + "-" + judgementItem.Max.ToString()
                    + ":" + judgementItem.Score.ToString()+";";
            }
            // The trim runs only when at least one item was written, so a rule with no items
            // leaves an empty string, which export treats as having no rule content.
            if (_judgementRuleContent!="")
                _judgementRuleContent = _judgementRuleContent.Substring(0, _judgementRuleContent.Length - 1);

            if (assessmentSection.RubricBlock!=null)
            {
                IMS.RubricBlock rubricBlock = assessmentSection.RubricBlock;
                if (rubricBlock.Block.Count>0)
                {
                    // Only the first rubric block is read, and it is cast to IMS.P to match the
                    // single paragraph written on export.
                    _prompt = ((IMS.P)rubricBlock.Block[0]).Value;
                }
            }

            // Questions are appended to the existing list rather than replacing it, and each one
            // is rebuilt from its section part's XML text by Question.parseQuestion.
            foreach (IMS.SectionPart sectionPart in assessmentSection.SectionPart)
            {
                Question question = QTM.Question.parseQuestion(sectionPart.ToXML());
                _question.Add(question);
            }
        }
        /// <summary>
        /// Parses the XML into a new IMS assessment section and then loads it, so all field mapping
        /// stays in LoadIMSAssessementSection.
        /// </summary>
        public void LoadIMSXML(string xml)
        {
            IMS.AssessmentSection assessmentSection = new IMS.AssessmentSection();
            assessmentSection.LoadXML(xml);
            LoadIMSAssessementSection(assessmentSection);
        }
        public int ObjectiveQuestionCount
        {
            get { return GetObjectiveQuestionCount(); }
        }
        public int SubjectiveQuestionCount
        {
            get { return GetSubjectiveQuestionCount(); }
        }
        /// <summary>
        /// Counts every question that is not an ExtendedText; for the same list, this plus the
        /// subjective count below equals the list size.
        /// </summary>
        private int GetObjectiveQuestionCount(){ 
            int count = 0;
            foreach (Question question in _question)
            {
                if (!(question is ExtendedText))
                {
                    count++;
                }
            }
            return count;
        }
        private int GetSubjectiveQuestionCount(){
            int count = 0;
            foreach (Question question in _question)
            {
                if (question is ExtendedText)
                {
                    count++;
                }
            }
            return count;
        }
    }
}
