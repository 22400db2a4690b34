/*
 * Builds the testResult XML fragment for one test result from an identifier, a date stamp and an
 * optional TestSession that is attached after construction through the property.
 */
using System;
using System.Xml;

namespace IMS
{
    /// <summary>
    /// The result of a test: its identifier, date stamp and test session.
    /// </summary>
    public class TestResult
    {
        private string _strIdentifier;
        private DateTime _dtDateStamp;
        private TestSession _testSession;

        public TestResult(string identifier, DateTime dateStamp)
        {
            _strIdentifier = identifier;
            _dtDateStamp = dateStamp;
        }

        public TestSession TestSession
        {
            get { return _testSession; }
            set { _testSession = value; }
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("testResult");
            if (_strIdentifier != null)
                node.SetAttribute("identifier", _strIdentifier);
            // The "s" format writes the sortable pattern yyyy-MM-ddTHH:mm:ss with no time zone,
            // e.g. 2009-03-05T14:30:00, and the attribute is written even for an unset DateTime.
            node.SetAttribute("datestamp", _dtDateStamp.ToString("s"));
            if (_testSession != null)
                node.InnerXml = _testSession.ToXML();
            return node.OuterXml;
        }
    }
}
