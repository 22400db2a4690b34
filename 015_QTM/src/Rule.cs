/*
 * Holds an assessment rule read from XML: an identifier, a time limit, a total score and its rule
 * sections. LoadXML reads the assessmentRule root's attributes and hands each ruleSection element
 * to RuleSection.LoadXML in document order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLUtils;

namespace QTM
{
    public class Rule
    {
        private string _identifier;
        private int _timeLimit;
        private float _totalScore;
        /// <summary>
        /// Created with the object and exposed without a setter, so callers and LoadXML add to this
        /// same list.
        /// </summary>
        private List<RuleSection> _ruleSection = new List<RuleSection>();

        public string Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                _identifier = value;
            }
        }

        public int TimeLimit
        {
            get
            {
                return _timeLimit;
            }
            set
            {
                _timeLimit = value;
            }
        }

        public float TotalScore
        {
            get
            {
                return _totalScore;
            }
            set
            {
                _totalScore = value;
            }
        }

        public List<RuleSection> RuleSection
        {
            get
            {
                return _ruleSection;
            }
        }

        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode root = doc.SelectSingleNode("assessmentRule");
            // Without an assessmentRule root the method returns and leaves every field unchanged.
            if (root == null) return;
            _identifier = DomUtil.GetAttribute(root, "identifier");
            string TimeLimit = DomUtil.GetAttribute(root, "timeLimit");

            // A missing timeLimit or totalScore attribute gives 0; a present but non-numeric one
            // makes Convert throw.
            _timeLimit = TimeLimit == null ? 0 : Convert.ToInt32(TimeLimit);
            string TotalScore = DomUtil.GetAttribute(root, "totalScore");
            _totalScore = TotalScore == null ? 0 : Convert.ToSingle(TotalScore);
            XmlNodeList nodeslist = root.SelectNodes("ruleSection");
            foreach (XmlNode ruleSectionNode in nodeslist)
            {
                RuleSection ruleSection = new RuleSection();
                // Each section parses its own copy of the node's outer XML.
                ruleSection.LoadXML(ruleSectionNode.OuterXml);
                _ruleSection.Add(ruleSection);
            }
        }
    }

}
