using System.Xml;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// A paragraph of the item body or of a rubric block. Value is its inner markup.
    /// </summary>
    public class P : IFlow
    {
        /// <summary>
        /// The element name that ToXML writes.
        /// </summary>
        protected string _strLabel = "p";
        private string _strValue;

        public P(string value)
        {
            _strValue = value;
        }

        public string Value
        {
            get { return _strValue; }
            set { _strValue = value; }
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateNode(XmlNodeType.Element, _strLabel, null);
            // The value is parsed as markup, so it must be well-formed element content.
            node.InnerXml = _strValue == null ? "" : _strValue;
            return node.OuterXml;
        }
    }

    /// <summary>
    /// The question put to the candidate at the head of an interaction.
    /// </summary>
    public class Prompt : P
    {
        public Prompt()
            : this(null)
        {
        }
        public Prompt(string value)
            : base(value)
        {
            _strLabel = "prompt";
        }

        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("prompt");
            if (node == null) return;
            Value = node.InnerXml;
        }
    }
}
