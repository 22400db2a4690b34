/*
 * Writes a section's scoring rule to XML and reads it back. ToXML writes the judgement type as an
 * attribute, and the min, max and score of each band as attributes of child elements, in list
 * order. LoadXML reads them back through DomUtil and the Enum parsing helper. JudgementItem is a
 * band that cannot change after it is built, and the rule holds its list, which the constructor
 * creates.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// The scoring rule of a section: a judgement type and its bands. It is written in its own
    /// namespace, the one AssessmentSection.LoadXML looks for, as brimero:judgementRule with one
    /// brimero:judgementItem for each band.
    /// </summary>
    public class JudgementRule
    {
        /// <summary>
        /// LoadXML binds the brimero prefix to this same URI, so a rule written under any other
        /// namespace is not found.
        /// </summary>
        private const string _strNamespace = "www.brimero.com.cn";
        private JudgementType _judgementType;
        private List<JudgementItem> _judgementItem;

        public JudgementRule()
        {
            _judgementItem = new List<JudgementItem>();
        }

        public JudgementType JudgementType
        {
            get { return _judgementType; }
            set { _judgementType = value; }
        }
        public List<JudgementItem> JudgementItem
        {
            get { return _judgementItem; }
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("brimero", "judgementRule", _strNamespace);
            node.SetAttribute("judgementType", _judgementType.ToString());
            foreach (JudgementItem item in _judgementItem)
            {
                XmlElement itemNode = doc.CreateElement("brimero", "judgementItem", _strNamespace);
                // Numbers are written with the current culture's ToString, and LoadXML reads them
                // with Convert, which also uses the current culture. A score such as 1.5 written
                // where the decimal mark is a comma therefore reads back correctly only under such
                // a culture.
                itemNode.SetAttribute("min", item.Min.ToString());
                itemNode.SetAttribute("max", item.Max.ToString());
                itemNode.SetAttribute("score", item.Score.ToString());
                node.AppendChild(itemNode);
            }
            return node.OuterXml;
        }
        /// <summary>
        /// Bands are appended to the current list.
        /// </summary>
        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("brimero", _strNamespace);
            // The rule must be the document root and use the mapped namespace; otherwise nothing
            // loads and the object stays as it was.
            XmlNode node = doc.SelectSingleNode("brimero:judgementRule", nsmgr);
            if (node == null) return;
            string strType = DomUtil.GetAttribute(node, "judgementType");
            if (strType != null) _judgementType = Enum.parseJudgementType(strType);
            foreach (XmlNode itemNode in node.SelectNodes("brimero:judgementItem", nsmgr))
            {
                // If DomUtil.GetAttribute returns null for a missing min, max or score, Convert
                // turns that null into 0 instead of throwing; text that is not a number throws.
                _judgementItem.Add(new JudgementItem(
                    Convert.ToInt32(DomUtil.GetAttribute(itemNode, "min")),
                    Convert.ToInt32(DomUtil.GetAttribute(itemNode, "max")),
                    Convert.ToSingle(DomUtil.GetAttribute(itemNode, "score"))));
            }
        }
    }

    /// <summary>
    /// One band of a judgement rule: a count or score from Min to Max earns Score.
    /// </summary>
    public class JudgementItem
    {
        private int _intMin;
        private int _intMax;
        private float _fltScore;

        public JudgementItem(int min, int max, float score)
        {
            _intMin = min;
            _intMax = max;
            _fltScore = score;
        }

        public int Min
        {
            get { return _intMin; }
        }
        public int Max
        {
            get { return _intMax; }
        }
        public float Score
        {
            get { return _fltScore; }
        }
    }
}
