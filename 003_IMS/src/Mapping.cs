/*
 * Holds a score mapping, made of lower and upper bounds, a default value and a list of map
 * entries, and converts it to and from a mapping element. ToXML always writes all three numbers as
 * attributes and joins the XML of each MapEntry as the content. LoadXML reads the numbers back
 * with Convert.ToSingle and rebuilds MapEntry objects from the mapEntry children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using XMLUtils;

namespace IMS
{
    public class Mapping
    {
        /// <summary>
        /// All three floats start at 0 and, unlike the zero values in OutcomeDeclaration, are
        /// written even when they are 0.
        /// </summary>
        private float _fltLowerBound;
        private float _fltUpperBound;
        private float _fltDefaultValue;
        private List<MapEntry> _mapEntry;

        public Mapping()
        {
            _mapEntry = new List<MapEntry>();
        }

        public float LowerBound
        {
            get { return _fltLowerBound; }
            set { _fltLowerBound = value; }
        }
        public float UpperBound
        {
            get { return _fltUpperBound; }
            set { _fltUpperBound = value; }
        }
        public float DefaultValue
        {
            get { return _fltDefaultValue; }
            set { _fltDefaultValue = value; }
        }
        public List<MapEntry> MapEntry
        {
            get { return _mapEntry; }
            // The setter replaces the list outright, and ToXML then serialises whatever list is
            // held, so it must not be set to null.
            set { _mapEntry = value; }
        }
        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "mapping", null);
            XmlAttribute attr;
            attr = doc.CreateAttribute("lowerBound");
            // float.ToString and Convert.ToSingle both use the current culture, so 2.5 is written
            // as "2.5" or "2,5" depending on the culture and is read back correctly only under a
            // culture with the same decimal separator.
            attr.Value = _fltLowerBound.ToString();
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("upperBound");
            attr.Value = _fltUpperBound.ToString();
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("defaultValue");
            attr.Value = _fltDefaultValue.ToString();
            node.Attributes.Append(attr);
            string strXML = "";
            foreach (MapEntry me in _mapEntry)
            {
                strXML += me.ToXML();
            }
            node.InnerXml = strXML;
            return node.OuterXml;
        }
        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("mapping");
            // A missing mapping root returns without changes. Convert.ToSingle turns null text
            // into 0 and throws FormatException on non-numeric text, and map entries are appended
            // to the existing list.
            if (node == null) return;
            _fltLowerBound = Convert.ToSingle(DomUtil.GetAttribute(node, "lowerBound"));
            _fltUpperBound = Convert.ToSingle(DomUtil.GetAttribute(node, "upperBound"));
            _fltDefaultValue = Convert.ToSingle(DomUtil.GetAttribute(node, "defaultValue"));
            XmlNodeList nodelist=doc.SelectNodes("mapping/mapEntry");
            foreach (XmlNode tempNode in nodelist)
            {
                MapEntry mapEntry = new MapEntry();
                mapEntry.LoadXML(tempNode.OuterXml);
                _mapEntry.Add(mapEntry);
            }
        }
    }
}
