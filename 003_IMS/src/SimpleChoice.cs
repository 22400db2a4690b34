/*
 * Holds one option of a choice interaction and converts it to and from a simpleChoice element. The
 * identifier and the fixed flag become attributes. The text becomes the element's content and is
 * read back as inner markup.
 */
using System;
using System.Xml;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// One option of a choice interaction. Text is its inner markup.
    /// </summary>
    public class SimpleChoice
    {
        private string _strIdentifier;
        private bool _bolFixed;
        private string _strText;

        public SimpleChoice()
        {
        }
        public SimpleChoice(string identifier, string text)
        {
            _strIdentifier = identifier;
            _strText = text;
        }

        public string Identifier
        {
            get { return _strIdentifier; }
            set { _strIdentifier = value; }
        }
        /// <summary>
        /// A fixed option keeps its place when the options are shuffled.
        /// </summary>
        public bool Fixed
        {
            get { return _bolFixed; }
            set { _bolFixed = value; }
        }
        public string Text
        {
            get { return _strText; }
            set { _strText = value; }
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("simpleChoice");
            // Only null is left out, so an empty identifier is written as an empty attribute.
            if (_strIdentifier != null)
                node.SetAttribute("identifier", _strIdentifier);
            // The attribute is written only when the flag is set, as "True"; LoadXML reads a
            // missing attribute as false.
            if (_bolFixed)
                node.SetAttribute("fixed", _bolFixed.ToString());
            // The text is parsed as markup: a bare "A & B" throws an XmlException, while "A &amp;
            // B" or inline elements are kept.
            node.InnerXml = _strText == null ? "" : _strText;
            return node.OuterXml;
        }
        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("simpleChoice");
            if (node == null) return;
            _strIdentifier = DomUtil.GetAttribute(node, "identifier");
            string strFixed = DomUtil.GetAttribute(node, "fixed");
            // A present value must be true or false in any letter case, otherwise
            // Convert.ToBoolean throws FormatException.
            _bolFixed = strFixed != null && Convert.ToBoolean(strFixed);
            // Text is read as inner markup, so entity escapes such as &amp; stay escaped in Text.
            _strText = node.InnerXml;
        }
    }
}
