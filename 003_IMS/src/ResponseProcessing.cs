/*
 * Holds the template and template location of a response-processing rule set and converts them to
 * and from a responseProcessing element that carries only those two optional attributes and no
 * content.
 */
using System.Linq;
using System.Xml;
using XMLUtils;

namespace IMS
{
    public class ResponseProcessing
    {
       private string _template ;
       private string _templateLocation;

        public string Template
        {
            get { return _template; }
            set { _template = value; }
        }
        public string TemplateLocation
        {
            get { return _templateLocation; }
            set { _templateLocation = value; }
        }

        public ResponseProcessing()
        { }
        public ResponseProcessing(string template, string templateLocation)
        {
            // This constructor turns null into the empty string, while the parameterless one
            // leaves both fields null; ToXML treats null and empty alike by leaving the attribute
            // out.
            _template = (template == null) ? "" : template;
            _templateLocation = (templateLocation == null) ? "" : templateLocation;
           
        }
        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "responseProcessing", null);
            XmlAttribute attr;
            if (_template != "" && _template != null)
            {
                attr = doc.CreateAttribute("template");
                attr.Value = this._template;
                node.Attributes.Append(attr);
            }
            if (_templateLocation != "" && _templateLocation != null)
            {
                attr = doc.CreateAttribute("templateLocation");
                attr.Value = this._templateLocation.ToString();
                node.Attributes.Append(attr);
            }
            return node.OuterXml;
        }
        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("responseProcessing");
            // With no responseProcessing root the fields are left as they were; otherwise both are
            // overwritten with whatever GetAttribute returns.
            if (node == null) return;
            _template = DomUtil.GetAttribute(node, "template");
            _templateLocation = DomUtil.GetAttribute(node, "templateLocation");
        }
    }
}
