/*
 * Models a whole test paper and converts it to and from an IMS assessment test. Export builds one
 * Score outcome declaration from the score bounds, mastery value and default, and sets the time
 * limits. It then puts every section into a single linear, simultaneously submitted test part with
 * fixed session controls. Import reads the same places back, using only the first outcome
 * declaration and the first test part. Objective and subjective section counts are recomputed on
 * each read by scanning the section list.
 */
using System;
using System.Collections.Generic;

namespace QTM
{
	/// <summary>
	/// 试题。
	/// </summary>
	public class TestPaper
	{
        #region 成员变量
        private string				_id;
		private string				_title;
		private float				_minScore;
		private float				_maxScore;
		private float				_masteryValue;
		private float				_defaultValue;
		private int					_minTime;
		private int					_maxTime;
		/// <summary>
		/// Assigned only in the two constructors and exposed without a setter, so it is set from
		/// construction on; LoadIMSXML and callers add to it.
		/// </summary>
		List<TestPaperSection>		_testPaperSection;
        #endregion

        #region 构造
        /// <summary>
		/// 构造函数。
		/// </summary>
		public TestPaper()
		{
			_testPaperSection = new List<TestPaperSection>();
		}

		/// <summary>
		/// 构造函数。
		/// </summary>
		/// <param name="id">唯一标识试题的标识符。</param>
		/// <param name="title">试题标题。</param>
		public TestPaper(string id, string title)
		{
			_testPaperSection = new List<TestPaperSection>();
			_id = id;
			_title = title;
        }
        #endregion

        #region 属性
        /// <summary>
		/// 唯一标识试题的标识符。
		/// </summary>
		public string ID
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// 试题标题。
		/// </summary>
		public string Title
		{
			get { return _title; }
			set { _title = value; }
		}

		/// <summary>
		/// 最小分数。
		/// </summary>
		public float MinScore
		{
			get { return _minScore; }
			set { _minScore = value; }
		}

		/// <summary>
		/// 最大分数。
		/// </summary>
		public float MaxScore
		{
			get { return _maxScore; }
			set { _maxScore = value; }
		}

		/// <summary>
		/// 分数阈值。
		/// </summary>
		public float MasteryValue
		{
			get { return _masteryValue; }
			set { _masteryValue = value; }
		}

		/// <summary>
		/// 默认分数。
		/// </summary>
		public float DefaultValue
		{
			get { return _defaultValue; }
			set { _defaultValue = value; }
		}

		/// <summary>
		/// 最小完成时间。
		/// </summary>
		public int MinTime
		{
			get { return _minTime; }
			set { _minTime = value; }
		}

		/// <summary>
		/// 最大完成时间。
		/// </summary>
		public int MaxTime
		{
			get { return _maxTime; }
			set { _maxTime = value; }
		}

		/// <summary>
		/// 试题部分。
		/// </summary>
		public List<TestPaperSection> TestPaperSection
		{
			get { return _testPaperSection; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 转化为IMS规范XML。
        /// </summary>
        /// <returns>IMS规范XML。</returns>
        public string ToIMSXML() {
            // Builds a fresh assessment test on each call, so the XML reflects the current fields
            // and sections.
            return ToIMSAssessmentTest().ToXML();
        }

        /// <summary>
        /// 转化为IMS规范XML。
        /// </summary>
        /// <returns>IMS规范XML。</returns>
        public IMS.AssessmentTest ToIMSAssessmentTest() {

            IMS.AssessmentTest assessmentTest = new IMS.AssessmentTest(_id, _title);
            try {
                // The outcome is named Score and is single-valued with float type. Its range and
                // mastery value are copied from the fields, and the default is stored as text from
                // float.ToString, which uses the current culture.
                IMS.OutcomeDeclaration outcomeDeclaration = new IMS.OutcomeDeclaration("Score", IMS.Cardinality.Single, IMS.BaseType.Float);
                outcomeDeclaration.NormalMinimum = _minScore;
                outcomeDeclaration.NormalMaximum = _maxScore;
                outcomeDeclaration.MasteryValue = _masteryValue;
                IMS.DefaultValue defaultValue = new IMS.DefaultValue();
                defaultValue.Value.Add(new IMS.Value(_defaultValue.ToString()));
                outcomeDeclaration.DefaultValue = defaultValue;
                assessmentTest.OutcomeDeclaration.Add(outcomeDeclaration);

                // The int fields default to 0, so a paper with unset times exports limits of 0 and
                // 0.
                assessmentTest.TimeLimits = new IMS.TimeLimits(_minTime, MaxTime);

                // Every section goes into this one part. The session control allows one attempt
                // per item and shows feedback, but offers no review, solution or comments.
                IMS.TestPart testPart = new IMS.TestPart(IMS.NavigationMode.Liner, IMS.SubmissionMode.Simultaneous);
                IMS.ItemSessionControl itemSessionControl = new IMS.ItemSessionControl();
                itemSessionControl.AllowReview = false;
                itemSessionControl.MaxAttempts = 1;
                itemSessionControl.ShowFeedback = true;
                itemSessionControl.ShowSolution = false;
                itemSessionControl.AllowComment = false;
                testPart.ItemSessionControl = itemSessionControl;
                // Sections are converted in list order, so the XML keeps the list's section order.
                foreach (TestPaperSection testPaperSection in _testPaperSection)
                    testPart.AssessmentSection.Add(testPaperSection.ToIMSAssessmentSection());
                assessmentTest.TestPart.Add(testPart);
            }
            catch (System.Exception ex) {
                // Any failure while building reaches the caller as an exception, and no partly
                // built test is returned.
                throw ex;
            } 
            return assessmentTest;
        }

        /// <summary>
        /// 解析IMS规范XML。
        /// </summary>
        /// <param name="xml">IMS规范XML。</param>
        public void LoadIMSXML(string xml) {
            IMS.AssessmentTest assessmentTest = new IMS.AssessmentTest();
            assessmentTest.LoadXML(xml);
            // Fields are overwritten from the parsed test, but the section list is not cleared, so
            // loading into a paper that already has sections appends after them.
            _id = assessmentTest.Identifier;
            _title = assessmentTest.Title;
            if (assessmentTest.OutcomeDeclaration.Count > 0) {
                // 统计评分信息是放在第1个项目中的。
                IMS.OutcomeDeclaration outcomeDeclaration = assessmentTest.OutcomeDeclaration[0];
                _minScore = outcomeDeclaration.NormalMinimum;
                _maxScore = outcomeDeclaration.NormalMaximum;
                _masteryValue = outcomeDeclaration.MasteryValue;
                // Only the first default value is read. Text that Convert.ToSingle cannot parse
                // sets the default to 0, while a missing default or empty value list leaves the
                // previous value.
                if (outcomeDeclaration.DefaultValue != null) {
                    if (outcomeDeclaration.DefaultValue.Value.Count > 0) {
                        IMS.Value value = outcomeDeclaration.DefaultValue.Value[0];
                        try {
                            _defaultValue = Convert.ToSingle(value.ValueText);
                        }
                        catch {
                            _defaultValue = 0;
                        }
                    }
                }
            }
            // When the XML has no time limits, MinTime and MaxTime keep their earlier values.
            if (assessmentTest.TimeLimits != null) {
                IMS.TimeLimits timeLimits = assessmentTest.TimeLimits;
                _minTime = timeLimits.MinTime;
                _maxTime = timeLimits.MaxTime;
            }
            if (assessmentTest.TestPart.Count > 0) {
                // 测试节点只有一个。
                IMS.TestPart testPart = assessmentTest.TestPart[0];
                // Each IMS section loads into a new TestPaperSection, appended in document order.
                // Parts after the first are not read.
                foreach (IMS.AssessmentSection assessmentSection in testPart.AssessmentSection) {
                    TestPaperSection testPaperSection = new TestPaperSection();
                    testPaperSection.LoadIMSAssessementSection(assessmentSection);
                    _testPaperSection.Add(testPaperSection);
                }
            }
        }

        /// <summary>
        /// 客观题部分的个数。
        /// </summary>
        public int ObjectiveSectionCount
        {
            get
            {
                return GetObjectiveSectionCount();
            }
        }

        /// <summary>
        /// 主观题部分的个数。
        /// </summary>
        public int SubjectiveSectionCount
        {
            get
            {
                return GetSubjectiveSectionCount();
            }
        }

        /// <summary>
        /// Counts sections with at least one objective question. A section with both kinds counts
        /// in both totals: sections with (2 objective, 0 subjective) and (1, 3) give 2 objective
        /// sections and 1 subjective section.
        /// </summary>
        private int GetObjectiveSectionCount()
        {
            int count = 0;
            foreach (TestPaperSection testPaperSection in _testPaperSection)
                if (testPaperSection.ObjectiveQuestionCount > 0)
                    count++;
            return count;
        }

        /// <summary>
        /// Uses the same scan as the objective count but tests SubjectiveQuestionCount, so an empty
        /// list gives 0.
        /// </summary>
        private int GetSubjectiveSectionCount()
        {
            int count = 0;
            foreach (TestPaperSection testPaperSection in _testPaperSection)
                if (testPaperSection.SubjectiveQuestionCount > 0)
                    count++;
            return count;
        }
        #endregion
    }
}
