/*
 * Holds one item session's attempt count, session and completion status, duration and item
 * variables, and writes them out as an itemSession XML element. The variable list is created once
 * and exposed without a setter, so callers add to it in place before calling ToXML.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace IMS
{
    public class ItemSession
    {
        private Int32 _numAttempts;
        private SessionStatus _sessionStatus;
        private CompletionStatus _completionStatus;
        private Int32 _duration;

        /// <summary>
        /// Only the constructor assigns this field, so the ItemVariable property always returns the
        /// same list instance.
        /// </summary>
        private List<ItemVariable> _itemVariable;

        public ItemSession()
        {
            _itemVariable = new List<ItemVariable>();
        }



        public Int32 NumAttempts
        {
            get { return _numAttempts; }
            set { _numAttempts = value; }
        }
        public IMS.SessionStatus SessionStatus
        {
            get { return _sessionStatus; }
            set { _sessionStatus = value; }
        }
        public IMS.CompletionStatus CompletionStatus
        {
            get { return _completionStatus; }
            set { _completionStatus = value; }
        }
        public Int32 Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
        public List<ItemVariable> ItemVariable
        {
            get { return _itemVariable; }
        }
    
        public string ToXML()
        {
            XmlDocument xmlDomDocument = new XmlDocument();
            XmlNode rootNode = xmlDomDocument.CreateNode(XmlNodeType.Element, "itemSession", null);
            string xmlInner = "";


            XmlAttribute xmlAttribute = xmlDomDocument.CreateAttribute("numAttempts");
            xmlAttribute.Value = _numAttempts.ToString();
            rootNode.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDomDocument.CreateAttribute("sessionStatus");
            // The enum member name is lowercased before it is written.
            xmlAttribute.Value = _sessionStatus.ToString().ToLower();
            rootNode.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDomDocument.CreateAttribute("completionStatus");
            xmlAttribute.Value = _completionStatus.ToString().ToLower();
            rootNode.Attributes.Append(xmlAttribute);

            // A duration of zero or less leaves the attribute out, so zero and a never-assigned
            // duration produce the same XML.
            if (_duration > 0)
            {
                xmlAttribute = xmlDomDocument.CreateAttribute("duration");
                xmlAttribute.Value = _duration.ToString();
                rootNode.Attributes.Append(xmlAttribute);
            }

            foreach (ItemVariable itemVariable in _itemVariable)
            {
                xmlInner += itemVariable.ToXML();
            }

            // Setting InnerXml parses the joined fragments, so every variable's ToXML must give
            // well-formed markup or this throws. An empty list leaves the element with no
            // children.
            rootNode.InnerXml = xmlInner;
            return rootNode.OuterXml;
        }

    }
}
