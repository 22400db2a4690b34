/*
 * Holds five session settings and converts them to and from an itemSessionControl element. The
 * writer puts out every attribute, defaults included. The reader overwrites every field from those
 * attributes.
 */
using System;
using System.Xml;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// What a candidate may do in the item sessions of a test part.
    /// </summary>
    public class ItemSessionControl
    {
        private int _intMaxAttempts;
        private bool _bolShowFeedback;
        private bool _bolAllowReview;
        private bool _bolShowSolution;
        private bool _bolAllowComment;

        public int MaxAttempts
        {
            get { return _intMaxAttempts; }
            set { _intMaxAttempts = value; }
        }
        public bool ShowFeedback
        {
            get { return _bolShowFeedback; }
            set { _bolShowFeedback = value; }
        }
        public bool AllowReview
        {
            get { return _bolAllowReview; }
            set { _bolAllowReview = value; }
        }
        public bool ShowSolution
        {
            get { return _bolShowSolution; }
            set { _bolShowSolution = value; }
        }
        public bool AllowComment
        {
            get { return _bolAllowComment; }
            set { _bolAllowComment = value; }
        }

        /// <summary>
        /// The writer is named toXML with a lower-case t, so callers that use ToXML on the other
        /// classes must use this name here.
        /// </summary>
        public string toXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("itemSessionControl");
            node.SetAttribute("maxAttempts", _intMaxAttempts.ToString());
            // bool.ToString writes "True" or "False", and Convert.ToBoolean reads either case, so
            // the round trip holds; MaxAttempts 3 with only ShowFeedback true gives
            // maxAttempts="3" showFeedback="True" and "False" for the other three.
            node.SetAttribute("showFeedback", _bolShowFeedback.ToString());
            node.SetAttribute("allowReview", _bolAllowReview.ToString());
            node.SetAttribute("showSolution", _bolShowSolution.ToString());
            node.SetAttribute("allowComment", _bolAllowComment.ToString());
            return node.OuterXml;
        }
        /// <summary>
        /// A missing attribute reads as 0 or false.
        /// </summary>
        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("itemSessionControl");
            // A root of any other name returns with all five fields unchanged.
            if (node == null) return;
            // A non-numeric count throws FormatException, and so does a boolean other than true or
            // false in any letter case; fields assigned before the failing one keep their new
            // values.
            _intMaxAttempts = Convert.ToInt32(DomUtil.GetAttribute(node, "maxAttempts"));
            _bolShowFeedback = Convert.ToBoolean(DomUtil.GetAttribute(node, "showFeedback"));
            _bolAllowReview = Convert.ToBoolean(DomUtil.GetAttribute(node, "allowReview"));
            _bolShowSolution = Convert.ToBoolean(DomUtil.GetAttribute(node, "showSolution"));
            _bolAllowComment = Convert.ToBoolean(DomUtil.GetAttribute(node, "allowComment"));
        }
    }
}
