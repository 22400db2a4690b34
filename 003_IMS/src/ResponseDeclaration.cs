/*
 * Models a response variable and its scoring data and converts both to and from XML.
 * ResponseDeclaration writes its attributes, then has each CorrectResponse and Mapping write its
 * own child element. LoadXML reverses this by building a new CorrectResponse or Mapping for each
 * matching child and letting it read its own element. CorrectResponse in turn hands each value
 * element to a Value.
 */
using System.Collections.Generic;
using System.Xml;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// Declares a response variable with its correct response and the mapping that scores it.
    /// ToXML writes the correct responses, then the mappings.
    /// </summary>
    public class ResponseDeclaration : VariableDeclaration
    {
        private IList<CorrectResponse> _correctResponse;
        private IList<Mapping> _mapping;

        public ResponseDeclaration()
        {
            _correctResponse = new List<CorrectResponse>();
            _mapping = new List<Mapping>();
        }

        public IList<CorrectResponse> CorrectResponse
        {
            get { return _correctResponse; }
        }
        public IList<Mapping> Mapping
        {
            get { return _mapping; }
        }

        public override string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("responseDeclaration");
            if (Identifier != "" && Identifier != null)
                node.SetAttribute("identifier", Identifier);
            // Cardinality and BaseType are written through ToString and read back through
            // Enum.parseCardinality and Enum.parseBaseType, so the round trip holds only if those
            // parsers accept the text that ToString writes.
            node.SetAttribute("cardinality", Cardinality.ToString());
            node.SetAttribute("baseType", BaseType.ToString());
            string strXML = "";
            foreach (CorrectResponse cr in _correctResponse)
            {
                strXML += cr.ToXML();
            }
            foreach (Mapping mp in _mapping)
            {
                strXML += mp.ToXML();
            }
            // Parsing the joined children needs every child ToXML to return well-formed markup;
            // with both lists empty, the element has no children.
            node.InnerXml = strXML;
            return node.OuterXml;
        }
        /// <summary>
        /// Correct responses and mappings are appended to the current lists.
        /// </summary>
        public override void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("responseDeclaration");
            if (node == null) return;
            // The identifier takes whatever the attribute lookup returns even when the attribute
            // is missing, while a missing cardinality or baseType keeps the current value.
            Identifier = DomUtil.GetAttribute(node, "identifier");
            string strValue = DomUtil.GetAttribute(node, "cardinality");
            if (strValue != null) Cardinality = Enum.parseCardinality(strValue);
            strValue = DomUtil.GetAttribute(node, "baseType");
            if (strValue != null) BaseType = Enum.parseBaseType(strValue);
            // SelectNodes takes only direct children of that name, in document order; since all
            // correct responses are read before any mapping, input that interleaves them comes
            // back with correct responses first, the order that ToXML writes.
            foreach (XmlNode tempNode in node.SelectNodes("correctResponse"))
            {
                CorrectResponse cr = new CorrectResponse();
                cr.LoadXML(tempNode.OuterXml);
                _correctResponse.Add(cr);
            }
            foreach (XmlNode tempNode in node.SelectNodes("mapping"))
            {
                Mapping mp = new Mapping();
                mp.LoadXML(tempNode.OuterXml);
                _mapping.Add(mp);
            }
        }
    }

    /// <summary>
    /// The values of a correct response, in order.
    /// </summary>
    public class CorrectResponse
    {
        /// <summary>
        /// The list is created once and exposed only by reference, so callers add values through
        /// the getter.
        /// </summary>
        private IList<Value> _value = new List<Value>();

        public IList<Value> Value
        {
            get { return _value; }
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "correctResponse", null);
            string strXML = "";
            foreach (Value value in _value)
            {
                strXML += value.ToXML();
            }
            node.InnerXml = strXML;
            return node.OuterXml;
        }
        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("correctResponse");
            if (node == null) return;
            // Only direct value children are read, in order, and each is appended, so loading
            // twice repeats them.
            foreach (XmlNode tempNode in node.SelectNodes("value"))
            {
                Value value = new Value();
                value.LoadXML(tempNode.OuterXml);
                _value.Add(value);
            }
        }
    }
}
