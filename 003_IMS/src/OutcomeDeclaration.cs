/*
 * Declares an outcome variable and converts it to and from an outcomeDeclaration element. The
 * identifier, cardinality, base type and default value are inherited from VariableDeclaration,
 * while the interpretation texts and the three statistical floats are kept here. ToXML writes the
 * identifier unless it is empty and always writes cardinality and base type. It writes the text
 * attributes only when they are non-empty and the floats only when they are non-zero, then adds
 * the default value as a child. LoadXML reads the same attributes, parsing the enums through Enum
 * and the numbers through Convert.ToSingle, and rebuilds a DefaultValue when one is present.
 */
using System;
using System.Linq;
using System.Xml;
using XMLUtils;

namespace IMS
{
    public class OutcomeDeclaration:VariableDeclaration
    {
        //Attribute
        private string _strInterpretation;
        private string _strLongInterpreation;
        private float _fltNormalMaximum;
        private float _fltNormalMinimum;
        private float _fltMasteryValue;

        //public property

        /// <summary>
        /// Interpretation of the default value
        /// </summary>
        public string Interpretation
        {
            get { return _strInterpretation; }
            set { _strInterpretation = value; }
        }
        /// <summary>
        /// Longer description of the default value
        /// </summary>
        public string LongInterpreation
        {
            get { return _strLongInterpreation; }
            set { _strLongInterpreation = value; }
        }
        /// <summary>
        /// Statistical meta-data previously gathered
        /// </summary>
        public float NormalMaximum
        {
            get { return _fltNormalMaximum; }
            set { _fltNormalMaximum = value; }
        }
        /// <summary>
        /// Statistical meta-data previously gathered
        /// </summary>
        public float NormalMinimum
        {
            get { return _fltNormalMinimum; }
            set { _fltNormalMinimum = value; }
        }
        /// <summary>
        /// Value that would normally indicate to a lay person that the candidate had reached a high level of attainment
        /// </summary>
        public float MasteryValue
        {
            get { return _fltMasteryValue; }
            set { _fltMasteryValue = value; }
        }

        //Constructor
        public OutcomeDeclaration()
        { }
        public OutcomeDeclaration(string Identifier)
        {
            this.Identifier = Identifier;
        }
        /// <summary>
        /// Sets only the three core fields; the rest keep their defaults of null text and 0 floats,
        /// which ToXML then leaves out.
        /// </summary>
        public OutcomeDeclaration(string identifier, Cardinality cardinality, BaseType baseType)
        {
            this.Identifier = identifier;
            this.Cardinality = cardinality;
            this.BaseType = baseType;
        }
        public override string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "outcomeDeclaration", null);
            XmlAttribute attr;
            if (Identifier != "")
            {
                attr = doc.CreateAttribute("identifier");
                attr.Value = this.Identifier;
                node.Attributes.Append(attr);
            }
            //cardinality required
            attr = doc.CreateAttribute("cardinality");
            // Enum values are written as ToString gives them, so Cardinality.Multiple becomes
            // "Multiple", which Enum.parseCardinality lower-cases and reads back.
            attr.Value = this.Cardinality.ToString();
            node.Attributes.Append(attr);

            attr = doc.CreateAttribute("baseType");
            attr.Value = this.BaseType.ToString();
            node.Attributes.Append(attr);

            if (_strInterpretation != null && _strInterpretation != "")
            {
                attr = doc.CreateAttribute("interpretation");
                attr.Value = this._strInterpretation;
                node.Attributes.Append(attr);
            }
            if (_strLongInterpreation != null && _strLongInterpreation != "")
            {
                // The attribute name is written here and read in LoadXML with the same spelling,
                // so renaming it in only one place stops stored XML from being read back.
                attr = doc.CreateAttribute("longInterpreation");
                attr.Value = this._strLongInterpreation;
                node.Attributes.Append(attr);
            }
            // A value of 0 counts as unset and is left out, so a real 0 cannot be told apart from
            // no value.
            if (_fltNormalMaximum != 0)
            {
                attr = doc.CreateAttribute("normalMaximum");
                attr.Value = this._fltNormalMaximum.ToString();
                node.Attributes.Append(attr);
            }
            if (_fltNormalMinimum != 0)
            {
                attr = doc.CreateAttribute("normalMinimum");
                attr.Value = this._fltNormalMinimum.ToString();
                node.Attributes.Append(attr);
            }
            if (_fltMasteryValue != 0)
            {
                attr = doc.CreateAttribute("masteryValue");
                attr.Value = this._fltMasteryValue.ToString();
                node.Attributes.Append(attr);
            }

            string strXML = "";
            // The default value is written as the only child, and only when one is set.
            if (this.DefaultValue != null)
            {
                strXML += this.DefaultValue.toXML();
            }
            node.InnerXml = strXML;
            return node.OuterXml;
        }
        public override void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("outcomeDeclaration");
            if (node == null) return;
            Identifier = DomUtil.GetAttribute(node, "identifier");
            // Unrecognised or empty enum text does not fail here; it falls back to Identifier and
            // Single through the default branches in Enum.
            this.BaseType = Enum.parseBaseType(DomUtil.GetAttribute(node, "baseType"));
            this.Cardinality = Enum.parseCardinality(DomUtil.GetAttribute(node, "cardinality"));
            _strInterpretation = DomUtil.GetAttribute(node, "interpretation");
            _strLongInterpreation = DomUtil.GetAttribute(node, "longInterpreation");
            // Convert.ToSingle maps null text to 0 and throws FormatException on non-numeric text,
            // including an empty string, and the current culture decides the decimal separator.
            _fltNormalMaximum = Convert.ToSingle(DomUtil.GetAttribute(node, "normalMaximum"));
            _fltNormalMinimum = Convert.ToSingle(DomUtil.GetAttribute(node, "normalMinimum"));
            _fltMasteryValue = Convert.ToSingle(DomUtil.GetAttribute(node, "masteryValue"));

            XmlNode tempNode = node.SelectSingleNode("defaultValue");
            // Without a defaultValue child the earlier DefaultValue is kept, not cleared.
            if (tempNode != null)
            {
                DefaultValue value = new DefaultValue();
                value.LoadXML(tempNode.OuterXml);
                this.DefaultValue = value;
            }
        }
    }
}
