/*
 * Models an assessment test: identifier, title, outcome declarations, optional time limits and
 * test parts. It converts to and from an assessmentTest XML element. ToXML joins each child's own
 * XML under that element. LoadXML finds each child node and passes its OuterXml to a new child
 * object's LoadXML, so every child type must parse its own element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace IMS
{
    public class AssessmentTest
    {
        private string _identifier;
        private string _title;
        private List<OutcomeDeclaration> _OutcomeDeclaration;
        private TimeLimits _timeLimits;
        private List<TestPart> _testPart;

        /// <summary>
        /// Identifier and title stay null until they are set or loaded, and time limits stay null
        /// unless present.
        /// </summary>
        public AssessmentTest()
        {
            _timeLimits = null; 
            _OutcomeDeclaration = new List<OutcomeDeclaration>();
            _testPart = new List<TestPart>();
        }

        public AssessmentTest(string Identifier, string Title)
        {
            _timeLimits = null;
            _identifier = Identifier;
            _title = Title;
            _OutcomeDeclaration = new List<OutcomeDeclaration>();
            _testPart = new List<TestPart>();
        }

        public string Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public IList<OutcomeDeclaration> OutcomeDeclaration
        {
            get { return _OutcomeDeclaration; }
        }

        public TimeLimits TimeLimits
        {
            get { return _timeLimits; }
            set { _timeLimits = value; }
        }

        public IList<TestPart> TestPart
        {
            get { return _testPart; }
        }

        public string ToXML()
	    {
            XmlDocument doc = new XmlDocument();
            XmlNode nd = doc.CreateNode(XmlNodeType.Element, "assessmentTest", null);
            StringBuilder str = new StringBuilder();
            // An attribute is left out only when its value is exactly the empty string, so an
            // empty identifier or title produces no attribute at all.
            if (Identifier != "")
            {
                XmlAttribute identifier = doc.CreateAttribute("identifier");
                identifier.Value = _identifier;
                nd.Attributes.Append(identifier);
            }
            if (_title != "")
            {
                XmlAttribute title = doc.CreateAttribute("title");
                title.Value = _title;
                nd.Attributes.Append(title);
            }
            // Children are written in a fixed order: outcome declarations, then time limits if
            // set, then test parts in list order.
            foreach (OutcomeDeclaration outcome in _OutcomeDeclaration)

                str.Append(outcome.ToXML());
            if (_timeLimits != null)
                str.Append(_timeLimits.ToXML());
            foreach (TestPart part in _testPart)
                str.Append(part.toXML());
            // InnerXml parses the built string, so malformed child XML fails here rather than
            // being embedded as text.
            nd.InnerXml = str.ToString();
            return nd.OuterXml;
        }

        public void LoadXML(string xml)
        {
            XmlDocument doc = XMLUtils.DomUtil.CreateDom(xml);
            // The XPath is relative to the document node, so it matches only a root element named
            // assessmentTest with no namespace. Any other root throws.
            XmlNode root = doc.SelectSingleNode("assessmentTest");
            if (root == null)
                throw new Exception("Don't find assessmentTest node!");
            _identifier = XMLUtils.DomUtil.GetAttribute(root, "identifier");
            _title = XMLUtils.DomUtil.GetAttribute(root, "title");
            // Loaded children are appended to the existing lists without clearing them, so loading
            // into an object that already holds entries keeps those entries.
            XmlNodeList outcomeDeclarationList = root.SelectNodes("outcomeDeclaration");
            foreach (XmlNode nd in outcomeDeclarationList)
            {
                OutcomeDeclaration outcomeDeclaration = new OutcomeDeclaration();
                outcomeDeclaration.LoadXML(nd.OuterXml);
                _OutcomeDeclaration.Add(outcomeDeclaration);
            }
            // Only the first timeLimits child is read, and the current value is replaced only when
            // that node exists.
            XmlNode tmlimitsNode = root.SelectSingleNode("timeLimits");
            if (tmlimitsNode != null)
            {
                TimeLimits timelimits = new TimeLimits();
                timelimits.LoadXML(tmlimitsNode.OuterXml);
                _timeLimits = timelimits;
            }
            // Test parts are added in document order, and ToXML writes them back out in the same
            // order.
            XmlNodeList testPartList = root.SelectNodes("testPart");
            foreach (XmlNode nd in testPartList)
            {
                TestPart testPart = new TestPart();
                testPart.LoadXML(nd.OuterXml);
                _testPart.Add(testPart);
            }
            
        }
    }
}
