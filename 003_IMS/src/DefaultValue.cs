/*
 * Holds a default value made of an optional interpretation and a list of Value entries, and
 * converts it to and from a defaultValue element. toXML joins the XML of each Value as the
 * element's content, and LoadXML rebuilds Value objects from the value children.
 */
using System.Collections.Generic;
using System.Xml;
using XMLUtils;

namespace IMS
{
    public class DefaultValue
    {
        private string _strInterpretation;
        private IList<Value> _Value;

        public string Interpretation
        {
            get { return _strInterpretation; }
            set { _strInterpretation = value; }
        }
        public IList<Value> Value
        {
            get { return _Value; }
        }

        public DefaultValue()
        {
            _Value = new List<Value>();
        }

        public string toXML()
        {
            XmlDocument doc = new XmlDocument();
            // Interpretation is written as an attribute when it has a value.
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "defaultValue", null);
            if (!string.IsNullOrEmpty(_strInterpretation))
            {
                ((XmlElement)node).SetAttribute("interpretation", _strInterpretation);
            }
          
            // With no values the element is written with no content.
            string strXML = "";
            foreach (Value value in _Value)
            {
                strXML += value.ToXML();
            }
            node.InnerXml = strXML;
            return node.OuterXml;
        }
        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("defaultValue");
            // A missing defaultValue root leaves the object unchanged instead of throwing, and
            // values that are read are appended to the existing list.
            if (node == null) return;
            _strInterpretation = DomUtil.GetAttribute(node, "interpretation");
            XmlNodeList nodelist = node.SelectNodes("value");
            foreach(XmlNode tempNode in nodelist)
            {
                Value value=new Value();
                value.LoadXML(tempNode.OuterXml);
                _Value.Add(value);
            }
        }
    }
}
