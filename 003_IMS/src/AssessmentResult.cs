/*
 * Holds one assessment result, made of a context, an optional test result and a list of item
 * results, and writes it out as an assessmentResult element built from each part's own XML.
 */
using System.Collections.Generic;
using System.Xml;

namespace IMS
{
    public class AssessmentResult
    {
        private Context _context;
        private TestResult _testResult;
        private List<ItemResult> _itemResult;

        public  AssessmentResult()
    	{
            _itemResult = new List<ItemResult>();
    	}

        public Context Context
        {
            get { return _context; }
            set { _context = value; }
        }

        public TestResult TestResult
        {
            get { return _testResult; }
            set { _testResult = value; }
        }

        public List<ItemResult> ItemResult
        {
            get { return _itemResult; }
        }
    
	    public string ToXML()
	    {
            XmlDocument doc = new XmlDocument();
            XmlNode nd = doc.CreateNode(XmlNodeType.Element, "assessmentResult", null);
            string content = "";
            // Context is used without a null check, so it must be set first; the test result is
            // optional, and item results follow in list order.
            content += _context.ToXML();
            if (_testResult != null)
            {
                content += _testResult.ToXML();
            }
            foreach (ItemResult item in _itemResult)
            {
                content += item.ToXML();
            }
            // Assigning InnerXml parses the joined fragments, so each part must return well-formed
            // XML.
            nd.InnerXml = content;
            return nd.OuterXml;
        }            
    }
}
