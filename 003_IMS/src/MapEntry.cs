using System;
using System.Xml;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// One entry of a mapping: the score that a response value earns.
    /// </summary>
    public class MapEntry
    {
        private string _strMapKey;
        private float _fltMappedValue;

        public MapEntry()
        {
        }
        public MapEntry(string mapKey, float mappedValue)
        {
            _strMapKey = mapKey;
            _fltMappedValue = mappedValue;
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("mapEntry");
            node.SetAttribute("mapKey", _strMapKey == null ? "" : _strMapKey);
            // Written in the current culture, as the mapping's bounds are.
            node.SetAttribute("mappedValue", _fltMappedValue.ToString());
            return node.OuterXml;
        }
        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("mapEntry");
            if (node == null) return;
            _strMapKey = DomUtil.GetAttribute(node, "mapKey");
            _fltMappedValue = Convert.ToSingle(DomUtil.GetAttribute(node, "mappedValue"));
        }
    }
}
