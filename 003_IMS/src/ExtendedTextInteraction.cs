/*
 * Holds a multi-line text interaction and converts it to and from its XML element. ToXML writes
 * responseIdentifier, expectedLength and a prompt child, and LoadXML reads them back from a string
 * whose root is extendedTextInteraction.
 */
using System;
using System.Xml;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// A free text answer of several lines.
    /// </summary>
    public class ExtendedTextInteraction : BlockInteraction
    {
        private int _ExpectedLength;

        public ExtendedTextInteraction()
        {
            Label = "extendedTextInteraction";
        }
        /// <summary>
        /// Zero is unset and is not written.
        /// </summary>
        public int ExpectedLength
        {
            get { return _ExpectedLength; }
            set { _ExpectedLength = value; }
        }
        public override string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement(Label);
            if (ResponseIdentifier != "" && ResponseIdentifier != null)
                node.SetAttribute("responseIdentifier", ResponseIdentifier);
            // LoadXML reads a missing attribute back as zero, so leaving zero out keeps the round
            // trip; 200 writes expectedLength="200", and negative values are written too.
            if (_ExpectedLength != 0)
                node.SetAttribute("expectedLength", _ExpectedLength.ToString());
            if (Prompt != null)
                node.InnerXml = Prompt.ToXML();
            return node.OuterXml;
        }
        public override void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            // The name here is fixed rather than taken from Label, so an element written under a
            // changed Label would not read back; any other root returns with every field
            // unchanged.
            XmlNode node = doc.SelectSingleNode("extendedTextInteraction");
            if (node == null) return;
            ResponseIdentifier = DomUtil.GetAttribute(node, "responseIdentifier");
            string strExpectedLength = DomUtil.GetAttribute(node, "expectedLength");
            // A non-numeric value makes Convert.ToInt32 throw FormatException.
            _ExpectedLength = (strExpectedLength == null) ? 0 : Convert.ToInt32(strExpectedLength);
            XmlNode tempNode = node.SelectSingleNode("prompt");
            // Without a prompt child, the Prompt already set is kept.
            if (tempNode != null)
            {
                Prompt prompt = new Prompt();
                prompt.LoadXML(tempNode.OuterXml);
                this.Prompt = prompt;
            }
        }
    }
}
