/*
 * Holds one value with an optional field identifier and base type, and converts it to and from a
 * value XML element. A flag records whether a base type was assigned, so ToXML can tell a chosen
 * type from the enum's default. LoadXML assigns the type through the property for the same reason.
 * Each method builds its own DOM and keeps no document state between calls.
 */
using System;

using System.Xml;
using XMLUtils;

namespace IMS
{
    public class Value : IObjectFlow
    {
        private string _strFieldIdentifier;
        private IMS.BaseType _btBaseType;
        /// <summary>
        /// The enum field always holds some member, so this flag is the only record that a type was
        /// chosen. Only the BaseType setter sets it.
        /// </summary>
        private bool bolBaseTypeSet = false;
        private string _strValue;

        public string FieldIdentifier
        {
            get {
                return _strFieldIdentifier;
            }

            set {
                _strFieldIdentifier = value;
            }
        }
        public IMS.BaseType BaseType
        {
            get {
                return _btBaseType;
            }

            set {
                _btBaseType = value;
                bolBaseTypeSet = true;
            }
        }
        public string ValueText
        {
            get {
                return _strValue;
            }

            set {
                _strValue = value;
            }
        }

        public Value()
        {
        }
        public Value(string valueText)
        {
            _strValue = valueText;
        }
        public Value(string fieldIdentifier, BaseType baseType, string value)
        {
            this.FieldIdentifier = fieldIdentifier;
            // Going through the property setter sets the flag, so a value made with this
            // constructor always gets a baseType attribute.
            this.BaseType = baseType;
            this.ValueText = value;
        }

        public string ToXML()
        {
            XmlDocument xmlDomDocument = new XmlDocument();
            XmlNode rootNode = xmlDomDocument.CreateNode(XmlNodeType.Element, "value", null);
            XmlAttribute xmlAttribute;

            // Null and empty identifiers are both treated as absent and produce no attribute.
            if(this._strFieldIdentifier != "" && this._strFieldIdentifier != null) {
                xmlAttribute = xmlDomDocument.CreateAttribute("fieldIdentifier");
                xmlAttribute.Value = _strFieldIdentifier;
                rootNode.Attributes.Append(xmlAttribute);
            }

            if (this.bolBaseTypeSet)
            {
                xmlAttribute = xmlDomDocument.CreateAttribute("baseType");
                // Unlike the statuses in ItemSession, the enum name keeps its original casing
                // here.
                xmlAttribute.Value = _btBaseType.ToString();
                rootNode.Attributes.Append(xmlAttribute);
            }

            // The text is written escaped, so a < or & in it is read back as it was.
            rootNode.InnerText = _strValue == null ? "" : _strValue;

            return rootNode.OuterXml;
        }

        public void LoadXML(string xml)
        {
            XmlNode xmlRoot = DomUtil.CreateDom(xml);
            XmlNode xmlValue = xmlRoot.SelectSingleNode("value");

            // Without a value child the method returns early, and every field keeps its earlier
            // contents.
            if (xmlValue == null)
                return;

            // InnerText reads back the text that ToXML writes escaped.
            _strValue = xmlValue.InnerText;
            // The identifier is replaced by whatever GetAttribute returns, even when the attribute
            // is missing.
            _strFieldIdentifier = DomUtil.GetAttribute(xmlValue, "fieldIdentifier");

            string baseType = DomUtil.GetAttribute(xmlValue, "baseType");
            if (baseType != null)
            {
                // Assigning through the property sets the flag, so a later ToXML writes the
                // baseType attribute again.
                BaseType = IMS.Enum.parseBaseType(baseType);
            }
        }
    }
}
