/*
 * Writes the result of one item as an itemResult element that carries its identifier, its time
 * stamp and the XML of its item session; the class has no reader.
 */
using System;
using System.Xml;

namespace IMS
{
    /// <summary>
    /// The result of one item: its identifier, date stamp and item session.
    /// </summary>
    public class ItemResult
    {
        private string _strIdentifier;
        private DateTime _dtDateStamp;
        private ItemSession _itemSession;

        public ItemResult(string identifier, DateTime dateStamp)
        {
            _strIdentifier = identifier;
            _dtDateStamp = dateStamp;
        }

        public DateTime DateStamp
        {
            get { return _dtDateStamp; }
            set { _dtDateStamp = value; }
        }
        public ItemSession ItemSession
        {
            get { return _itemSession; }
            set { _itemSession = value; }
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("itemResult");
            // Only null is left out, so an empty identifier is written as an empty attribute; the
            // identifier has no setter and stays as given to the constructor.
            if (_strIdentifier != null)
                node.SetAttribute("identifier", _strIdentifier);
            // The "s" format writes yyyy-MM-ddTHH:mm:ss with no fraction and no time-zone offset,
            // whatever the DateTime kind.
            node.SetAttribute("datestamp", _dtDateStamp.ToString("s"));
            if (_itemSession != null)
                node.InnerXml = _itemSession.ToXML();
            return node.OuterXml;
        }
    }
}
