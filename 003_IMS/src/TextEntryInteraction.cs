/*
 * Describes a text entry interaction and converts it to and from XML. ToXML takes the element name
 * from Label, writes each attribute only when its value is non-empty or non-zero, and adds a
 * prompt child when Prompt is set. LoadXML looks for the literal textEntryInteraction element and
 * reads each attribute back, replacing null text with an empty string or 0. It then loads a Prompt
 * from the prompt child. ResponseIdentifier and Prompt are not declared here and are inherited.
 */
using System;
using System.Linq;
using System.Xml;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// Simple text entry.
    /// </summary>
    public class TextEntryInteraction:BlockInteraction,IStringInteraction
    {
        /// <summary>
        /// The integer fields use 0 to mean unset: ToXML leaves them out, and LoadXML turns a null
        /// attribute into 0.
        /// </summary>
        private int _Base;
        private string _StringIdentifier;
        private int _ExpectedLength;
        private string _PatternMask;
        private string _PlaceholderText;
        public TextEntryInteraction()
        {
            Label = "textEntryInteraction";
        }
        public int Base
        {
            get { return _Base; }
            set { _Base = value; }
        }
        public string StringIdentifier
        {
            get { return _StringIdentifier; }
            set { _StringIdentifier = value; }
        }
        public int ExpectedLength
        {
            get { return _ExpectedLength; }
            set { _ExpectedLength = value; }
        }
        public string PatternMask
        {
            get { return _PatternMask; }
            set { _PatternMask = value; }
        }
        public string PlaceholderText
        {
            get { return _PlaceholderText; }
            set { _PlaceholderText = value; }
        }
        public override string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            // LoadXML searches for the fixed name textEntryInteraction, so changing Label would
            // produce XML that this class cannot read back.
            XmlNode node = doc.CreateNode(XmlNodeType.Element, Label, null);
            XmlAttribute attr;
            if (ResponseIdentifier != "" && ResponseIdentifier != null)
            {
                attr = doc.CreateAttribute("responseIdentifier");
                attr.Value = this.ResponseIdentifier;
                node.Attributes.Append(attr);
            }
            if (_Base != 0)
            {
                attr = doc.CreateAttribute("base");
                attr.Value = _Base.ToString();
                node.Attributes.Append(attr);
            }
            if (_StringIdentifier != "" && _StringIdentifier != null)
            {
                attr = doc.CreateAttribute("stringIdentifier");
                attr.Value = this._StringIdentifier;
                node.Attributes.Append(attr);
            }
            if (_ExpectedLength != 0)
            {
                attr = doc.CreateAttribute("expectedLength");
                attr.Value = this._ExpectedLength.ToString();
                node.Attributes.Append(attr);
            }
            if (_PatternMask != "" && _PatternMask != null)
            {
                attr = doc.CreateAttribute("patternMask");
                attr.Value = this._PatternMask;
                node.Attributes.Append(attr);
            }
            if (_PlaceholderText != "" && _PlaceholderText != null)
            {
                attr = doc.CreateAttribute("placeholderText");
                attr.Value = this._PlaceholderText;
                node.Attributes.Append(attr);
            }
            string strXML = "";
            if (this.Prompt != null)
            {
                // The prompt is written through a new Prompt built from this.Prompt.Value, not
                // through this.Prompt itself.
                Prompt prompt = new Prompt(this.Prompt.Value);
                strXML = prompt.ToXML();
            }
            node.InnerXml = strXML;
            return node.OuterXml;
        }
        public override void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("textEntryInteraction");
            if (node == null) return;
            ResponseIdentifier = DomUtil.GetAttribute(node, "responseIdentifier");
            string strBase = DomUtil.GetAttribute(node, "base");
            // Convert.ToInt32 throws FormatException for text that is not an integer, such as ""
            // or "12.5", while "12" gives 12.
            _Base = (strBase == null) ? 0 : Convert.ToInt32(strBase);
            string strStringIdentifier = DomUtil.GetAttribute(node, "stringIdentifier");
            // Null text becomes "", so these three string fields are not left null after loading,
            // and ToXML treats the empty string as absent.
            _StringIdentifier = (strStringIdentifier == null) ? "" : strStringIdentifier;
            string strExpectedLength = DomUtil.GetAttribute(node, "expectedLength");
            _ExpectedLength = (strExpectedLength == null) ? 0 : Convert.ToInt32(strExpectedLength);
            string strPatternMask = DomUtil.GetAttribute(node, "patternMask");
            _PatternMask = (strPatternMask == null) ? "" : strPatternMask;
            string strPlaceholdertext = DomUtil.GetAttribute(node, "placeholderText");
            _PlaceholderText = (strPlaceholdertext == null) ? "" : strPlaceholdertext;
            XmlNode tempNode = node.SelectSingleNode("prompt");
            // Without a prompt child the current Prompt is kept.
            if (tempNode != null)
            {
                Prompt prompt = new Prompt();
                prompt.LoadXML(tempNode.OuterXml);
                this.Prompt = prompt;
            }
        }
    }
}
