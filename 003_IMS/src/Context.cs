/*
 * Writes the context of an assessment result as XML. Context.ToXML joins the XML of each
 * SessionIdentifier in list order and sets the result as the inner markup of a "context" element.
 * Callers add identifiers through the SessionIdentifier list, which the constructor creates and
 * which is never replaced.
 */
using System.Collections.Generic;
using System.Xml;

namespace IMS
{
    /// <summary>
    /// The context of an assessment result: the identifiers of the session.
    /// </summary>
    public class Context
    {
        private List<SessionIdentifier> _sessionIdentifier;

        public Context()
        {
            _sessionIdentifier = new List<SessionIdentifier>();
        }

        public List<SessionIdentifier> SessionIdentifier
        {
            get { return _sessionIdentifier; }
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "context", null);
            string strXML = "";
            foreach (SessionIdentifier si in _sessionIdentifier)
            {
                strXML += si.ToXML();
            }
            // The joined string is parsed only once, here, so each piece must be well-formed XML
            // or this line throws.
            node.InnerXml = strXML;
            return node.OuterXml;
        }
    }

    /// <summary>
    /// A session identifier given by the system named by sourceID.
    /// </summary>
    public class SessionIdentifier
    {
        private string _strSourceID;
        private string _strIdentifier;

        public SessionIdentifier(string sourceID, string identifier)
        {
            _strSourceID = sourceID;
            _strIdentifier = identifier;
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            // Each call uses a new XmlDocument, so the element is written on its own, with no
            // namespace.
            XmlElement node = doc.CreateElement("sessionIdentifier");
            // A null value leaves its attribute out.
            if (_strSourceID != null)
                node.SetAttribute("sourceID", _strSourceID);
            if (_strIdentifier != null)
                node.SetAttribute("identifier", _strIdentifier);
            return node.OuterXml;
        }
    }
}
