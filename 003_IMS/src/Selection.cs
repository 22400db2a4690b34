using System.Xml;

namespace IMS
{
    /// <summary>
    /// The selection rule of a section; the default rule keeps every child, and its element
    /// carries no attribute.
    /// </summary>
    public class Selection
    {
        public string toXML()
        {
            XmlDocument doc = new XmlDocument();
            return doc.CreateElement("selection").OuterXml;
        }
    }
}
