/*
 * Reads one answer-rule section from an XML fragment into plain fields and a list of rule items.
 * LoadXML parses the text and looks for a ruleSection element at the top. It copies that element's
 * attributes, converting the numeric ones, then hands the outer XML of each ruleItem child to a
 * new RuleItem to load itself. The item list is created with the object and is exposed without a
 * setter, though callers can still change its contents.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLUtils;

namespace QTM {
    /// <summary>
    /// 答题规则部分类。
    /// </summary>
    public class RuleSection {
        #region 成员变量
        /// <summary>
        /// 标识符。
        /// </summary>
        private string _identifier;

        /// <summary>
        /// 题目类型。
        /// </summary>
        private int _questionType;

        /// <summary>
        /// 题目类型名称。
        /// </summary>
        private string _questionTypeName;

        /// <summary>
        /// 问题数量。
        /// </summary>
        private int _questionCount;

        /// <summary>
        /// 所有问题的分数，当QuestionCount为0时，这个表示总分；
        /// 当QuestionCount不为0时，这个表示每个问题的分数。
        /// </summary>
        private float _sectionScore;

        /// <summary>
        /// 描述。
        /// </summary>
        private string _description;
        #endregion

        #region 属性
        /// <summary>
        /// 标识符。
        /// </summary>
        public string Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }

        /// <summary>
        /// 题目类型。
        /// </summary>
        public int QuestionType
        {
            get { return _questionType; }
            set { _questionType = value; }
        }

        /// <summary>
        /// 题目类型名称
        /// </summary>
        public string QuestionTypeName
        {
            get { return _questionTypeName; }
            set { _questionTypeName = value; }
        }

        /// <summary>
        /// 问题数量。
        /// </summary>
        public int QuestionCount
        {
            get { return _questionCount; }
            set { _questionCount = value; }
        }

        /// <summary>
        /// 分数。
        /// </summary>
        public float SectionScore
        {
            get { return _sectionScore; }
            set { _sectionScore = value; }
        }

        /// <summary>
        /// 描述。
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// 规则项目。
        /// </summary>
        public List<RuleItem> RuleItem
        {
            get { return _ruleItems; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 加载XML。
        /// </summary>
        /// <param name="xml">XML。</param>
        public void LoadXML(string xml) {
            // 创建DOM文档。
            XmlDocument doc = DomUtil.CreateDom(xml);

            // 指定节点。
            XmlNode node = doc.SelectSingleNode("ruleSection");
            // With no top-level ruleSection element the method returns before any field is set, so
            // earlier values stay.
            if (node == null)
                return;

            // 读出属性。
            _identifier = DomUtil.GetAttribute(node, "identifier");
            string questionTypeString = DomUtil.GetAttribute(node, "questionType");
            // A null attribute result leaves the type at 0. Text that is present but not an
            // integer, including an empty string, makes Convert.ToInt32 throw a FormatException.
            _questionType = questionTypeString == null ? 0 : Convert.ToInt32(questionTypeString);
            _questionTypeName = DomUtil.GetAttribute(node, "questionTypeName");
            string questionCountString = DomUtil.GetAttribute(node, "questionCount");
            _questionCount = questionCountString == null ? 0 : Convert.ToInt32(questionCountString);
            string sectionScoreString = DomUtil.GetAttribute(node, "sectionScore");
            // Convert.ToSingle parses with the current culture, so "1.5" reads as 1.5 only where
            // the period is the decimal separator. As the field comment says, this is a total when
            // the count is 0 and a per-question score otherwise.
            _sectionScore = sectionScoreString == null ? 0 : Convert.ToSingle(sectionScoreString);
            _description = DomUtil.GetAttribute(node, "description");

            // 加载其中所有的选项。
            XmlNodeList itemNodeList = node.SelectNodes("ruleItem");
            // Items are appended without clearing the list, so a second load leaves the first
            // load's items in front of the new ones. Children keep their document order.
            foreach (XmlNode itemNode in itemNodeList) {
                RuleItem ruleItem = new RuleItem();
                // Each item parses only its own element's outer XML, not the whole section.
                ruleItem.LoadXML(itemNode.OuterXml);
                _ruleItems.Add(ruleItem);
            }
        }
        #endregion

        // 规则项目。
        private List<RuleItem> _ruleItems = new List<RuleItem>();
    }
}
