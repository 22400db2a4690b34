/*
 * Holds one assessment item and converts it to and from an assessmentItem XML element. ToXML
 * writes the element's own attributes directly. It then asks each response declaration, each
 * outcome declaration, the item body and, when set, the response processing for its own XML
 * string, joins those strings and parses them in as the element's content. LoadXML goes the other
 * way: it reads the four attributes and hands each child element's outer XML to the LoadXML of a
 * new child object. Label, lang, ToolName and ToolVersion stay in memory only, since neither
 * method writes or reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using XMLUtils;

namespace IMS
{
    public class AssessmentItem:SectionPart
    {
        private string _strIdentifier;
        private string _strTitle;
        private string _strLabel;
        private Language _lang;
        private bool _bolAdaptive;
        private bool _bolTimeDependent;
        private string _strToolName;
        private string _strToolVersion;
        /// <summary>
        /// Both declaration lists are created once in the constructor and have no setter, so
        /// callers and LoadXML add to these same list instances.
        /// </summary>
        private IList<ResponseDeclaration> _responseDeclaration;
        private IList<OutcomeDeclaration> _OutcomeDeclaration;
        private ItemBody _itemBody;
        private ResponseProcessing _responseProcessing;

        public AssessmentItem()
        {
            // Starts with empty lists, an empty ItemBody and both flags false, so ToXML can run
            // straight away; ResponseProcessing stays null and is then left out of the XML.
            _responseDeclaration = new List<ResponseDeclaration>();
            _OutcomeDeclaration = new List<OutcomeDeclaration>();
            _itemBody = new ItemBody();
            _bolAdaptive = false;
            _bolTimeDependent = false;
            
        }
        public override string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "assessmentItem", null);
            XmlAttribute attr;
            // The identifier and title attributes are skipped only when the field is exactly the
            // empty string.
            if (_strIdentifier != "")
            {
                attr = doc.CreateAttribute("identifier");
                attr.Value = _strIdentifier;
                node.Attributes.Append(attr);
            }
            if (_strTitle != "")
            {
                attr = doc.CreateAttribute("title");
                attr.Value = _strTitle;
                node.Attributes.Append(attr);
            }
            // adaptive and timeDependent are always written; bool.ToString gives "True" or
            // "False", which Convert.ToBoolean in LoadXML reads back regardless of case.
            attr = doc.CreateAttribute("adaptive");
            attr.Value=_bolAdaptive.ToString();
            node.Attributes.Append(attr);

            attr = doc.CreateAttribute("timeDependent");
            attr.Value =_bolTimeDependent.ToString();
            node.Attributes.Append(attr);

            // Children are written in a fixed order: response declarations, outcome declarations,
            // item body, then response processing. Each child returns a complete element string,
            // and the joined text is parsed when InnerXml is set, so every child string must be
            // well-formed XML.
            string strText = "";
            foreach (ResponseDeclaration rd in _responseDeclaration)
            {
                strText += rd.ToXML();
            }
            foreach (OutcomeDeclaration od in _OutcomeDeclaration)
            {
                strText += od.ToXML();
            }
            // ItemBody is written without a null check, so it must not be set to null before ToXML
            // is called.
            strText += _itemBody.ToXML();

            if (_responseProcessing != null)
            {
                strText += _responseProcessing.ToXML();
            }
            node.InnerXml = strText;
            // The node is never appended to doc, but OuterXml still serialises it with its
            // attributes and children.
            return node.OuterXml;
        }
        public override void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("assessmentItem");
            // DefaultValue, Mapping, OutcomeDeclaration and ResponseProcessing return quietly when
            // their root element is missing, but this method throws instead.
            if (node == null) throw new Exception("Don't find assessmentItem node!");
            // Convert.ToBoolean returns false for null text and throws FormatException for text
            // other than "true" or "false" in any letter case.
            _bolAdaptive = Convert.ToBoolean(DomUtil.GetAttribute(node, "adaptive"));
            _strTitle = DomUtil.GetAttribute(node, "title");
            _strIdentifier = DomUtil.GetAttribute(node, "identifier");
            _bolTimeDependent = Convert.ToBoolean(DomUtil.GetAttribute(node, "timeDependent"));
            // Parsed declarations are added to the existing lists, which are not cleared first, so
            // loading into an instance that already holds declarations keeps the old ones as well.
            XmlNodeList nodelist = doc.SelectNodes("assessmentItem/responseDeclaration");
            foreach (XmlNode tempNode in nodelist)
            {
                ResponseDeclaration rd = new ResponseDeclaration();
                rd.LoadXML(tempNode.OuterXml);
                _responseDeclaration.Add(rd);
            }
            XmlNodeList outList = doc.SelectNodes("assessmentItem/outcomeDeclaration");
            foreach (XmlNode tempNode in outList)
            {
                OutcomeDeclaration od = new OutcomeDeclaration();
                od.LoadXML(tempNode.OuterXml);
                _OutcomeDeclaration.Add(od);
            }
            // Without an itemBody child the current ItemBody, by default the empty one from the
            // constructor, is kept, and ResponseProcessing likewise keeps its earlier value when
            // that element is absent.
            XmlNode ibNode=node.SelectSingleNode("itemBody");
            if(ibNode!=null){
                ItemBody ib=new ItemBody();
                ib.LoadXML(ibNode.OuterXml);
                _itemBody=ib;
            }
            XmlNode rpNode=node.SelectSingleNode("responseProcessing");
            if(rpNode!=null)
            {
                ResponseProcessing rp=new ResponseProcessing();
                rp.LoadXML(rpNode.OuterXml);
                _responseProcessing = rp;
            }
        }
        /// <summary>
        /// A language specific identifier for an assessment item
        /// </summary>
        public string Identifier
        {
            get { return _strIdentifier; }
            set { _strIdentifier = value; }
        }
        /// <summary>
        /// A human readable name for an assessment item
        /// </summary>
        public string Title
        {
            get { return _strTitle; }
            set { _strTitle = value; }
        }
        /// <summary>
        /// An human readable name without version-specific information
        /// </summary>
        public string Label
        {
            get { return _strLabel; }
            set { _strLabel = value; }
        }
        /// <summary>
        /// The  assessment item authoring language
        /// </summary>
        public Language lang
        {
            get { return _lang; }
            set { _lang = value; }
        }
        /// <summary>
        /// Indicates that an assessment item is adaptive
        /// </summary>
        public bool Adaptive
        {
            get { return _bolAdaptive; }
            set { _bolAdaptive = value; }
        }
        /// <summary>
        /// Indicates that an assessment item is time dependent
        /// </summary>
        public bool TimeDependent
        {
            get { return _bolTimeDependent; }
            set { _bolTimeDependent = value; }
        }
        /// <summary>
        /// The package name of the software tool that authored an assessment item
        /// </summary>
        public string ToolName
        {
            get { return _strToolName; }
            set { _strToolName = value; }
        }
        /// <summary>
        /// The version of the software tool identified by ToolName
        /// </summary>
        public string ToolVersion
        {
            get { return _strToolVersion; }
            set { _strToolVersion = value; }
        }
        /// <summary>
        /// Value declaration of response variable
        /// </summary>
        public IList<ResponseDeclaration> ResponseDeclaration
        {
            get { return _responseDeclaration; }
        }
        /// <summary>
        /// Value declaration of outcome variable
        /// </summary>
        public IList<OutcomeDeclaration> OutcomeDeclaration
        {
            get { return _OutcomeDeclaration; }
        }
        /// <summary>
        /// Container for block level content that comprises the instructions to the candidate for an assessment item
        /// </summary>
        public ItemBody ItemBody
        {
            get { return _itemBody; }
            set { _itemBody = value; }
        }
        /// <summary>
        /// The rules to be used in determining the normal mode of this assessment item
        /// </summary>
        public ResponseProcessing ResponseProcessing
        {
            get { return _responseProcessing; }
            set { _responseProcessing = value; }
        }

    }
}
