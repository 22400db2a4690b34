using System.Xml;

namespace IMS
{
    /// <summary>
    /// An outcome of a session, such as a score, written as an outcomeVariable element.
    /// </summary>
    public class OutcomeVariable : ItemVariable
    {
        private float _fltMasteryValue;

        public OutcomeVariable(string identifier)
        {
            Identifier = identifier;
        }

        public float MasteryValue
        {
            get { return _fltMasteryValue; }
            set { _fltMasteryValue = value; }
        }

        public override string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("outcomeVariable");
            if (Identifier != "" && Identifier != null)
                node.SetAttribute("identifier", Identifier);
            // Zero counts as unset and is left out, as in an outcome declaration.
            if (_fltMasteryValue != 0)
                node.SetAttribute("masteryValue", _fltMasteryValue.ToString());
            string strXML = "";
            foreach (Value v in Value)
            {
                strXML += v.ToXML();
            }
            node.InnerXml = strXML;
            return node.OuterXml;
        }
    }
}
