/*
 * Holds a minimum and maximum time as whole numbers and round-trips them through a timeLimits XML
 * element: ToXML writes both as attributes, and LoadXML reads them back but leaves the object
 * unchanged when the root is not timeLimits.
 */
using System;
using System.Xml;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// Minimum and maximum time of a test or test part, written as a timeLimits element.
    /// </summary>
    public class TimeLimits
    {
        private int _intMinTime;
        private int _intMaxTime;

        public TimeLimits()
        {
        }
        public TimeLimits(int minTime, int maxTime)
        {
            _intMinTime = minTime;
            _intMaxTime = maxTime;
        }

        public int MinTime
        {
            get { return _intMinTime; }
            set { _intMinTime = value; }
        }
        public int MaxTime
        {
            get { return _intMaxTime; }
            set { _intMaxTime = value; }
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("timeLimits");
            // Both attributes are always written, so an unset limit appears as 0.
            node.SetAttribute("minTime", _intMinTime.ToString());
            node.SetAttribute("maxTime", _intMaxTime.ToString());
            return node.OuterXml;
        }
        /// <summary>
        /// A missing attribute reads as 0.
        /// </summary>
        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            // SelectSingleNode on the document with a bare name matches only a root element called
            // timeLimits.
            XmlNode node = doc.SelectSingleNode("timeLimits");
            if (node == null) return;
            string strValue = DomUtil.GetAttribute(node, "minTime");
            // Convert.ToInt32 throws FormatException on a value that is not an integer, such as
            // "10s".
            _intMinTime = strValue == null ? 0 : Convert.ToInt32(strValue);
            strValue = DomUtil.GetAttribute(node, "maxTime");
            _intMaxTime = strValue == null ? 0 : Convert.ToInt32(strValue);
        }
    }
}
