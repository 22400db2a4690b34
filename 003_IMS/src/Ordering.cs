/*
 * Holds a section's shuffle flag and converts it to and from an ordering element whose shuffle
 * attribute reads True or False.
 */
using System;
using System.Xml;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// The ordering rule of a section: whether its children are shuffled.
    /// </summary>
    public class Ordering
    {
        private bool _bolShuffle;

        public Ordering()
        {
        }
        public Ordering(bool shuffle)
        {
            _bolShuffle = shuffle;
        }

        public bool Shuffle
        {
            get { return _bolShuffle; }
            set { _bolShuffle = value; }
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("ordering");
            // The attribute is always written, false included.
            node.SetAttribute("shuffle", _bolShuffle.ToString());
            return node.OuterXml;
        }
        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("ordering");
            if (node == null) return;
            string strShuffle = DomUtil.GetAttribute(node, "shuffle");
            // A missing attribute gives false, and a present value must be true or false in any
            // letter case or Convert.ToBoolean throws FormatException; a root other than ordering
            // keeps the current flag.
            _bolShuffle = strShuffle != null && Convert.ToBoolean(strShuffle);
        }
    }
}
