/*
 * Parses XML text into a DOM document with external resource resolution turned off, and reads
 * single attributes from nodes.
 */
using System;
using System.Xml;

namespace XMLUtils
{
    public class DomUtil
    {
        public static XmlDocument CreateDom(string xml)
        {
            if (xml == null || xml == "")
                throw new Exception("CreateDom can't Load a null or a empty string !");
            XmlDocument _doc = new XmlDocument();
            // Clearing the resolver before LoadXml means external DTDs or entities referenced by
            // the text are not fetched.
            _doc.XmlResolver = null;
            _doc.LoadXml(xml);
            if (!_doc.HasChildNodes)
                throw new Exception("The xml string don't contain any childnode,Please check the xml Structure！");
            return _doc;
        }

        public static string GetAttribute(XmlNode node, string attributeName)
        {
            // An absent attribute yields null, not an empty string.
            return node.Attributes[attributeName] != null ? node.Attributes[attributeName].Value : null;
        }
    }
}
