/*
 * Writes and reads a rubricBlock element whose view attribute holds a View name and whose children
 * are flow content. Writing emits every Block item in order. Loading reads only the p children and
 * wraps each one's inner XML in a new P.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using IMS;
using XMLUtils;


namespace IMS
{
    public class RubricBlock : SimpleBlock 
    {
        View _view;

        public RubricBlock() { }

        public View View 
        {
            get { return _view; }
            set { _view = value; }
        }

        public override string ToXML()
        {          
            XmlDocument doc = new XmlDocument();
            XmlNode node ;
            node = doc.CreateNode(XmlNodeType.Element, "rubricBlock", null);
            StringBuilder sbuilder = new StringBuilder();

            XmlAttribute xaview = doc.CreateAttribute("view");
            // The view attribute is always written, so a block whose view was never set comes out
            // as view="Author".
            xaview.Value = _view.ToString();
            node.Attributes.Append(xaview);

            foreach (IFlow o in Block)
            {
                sbuilder.Append(o.ToXML());
            }
            node.InnerXml =sbuilder.ToString();
            return node.OuterXml;
        }

        public override void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode parent = doc.SelectSingleNode("rubricBlock");
            string strView = DomUtil.GetAttribute(parent, "view");
            // When no view text is returned, _view keeps whatever value it already had.
            if (strView != null)
            {
                _view = Enum.parseView(strView);
            }
            XmlNodeList pl = parent.SelectNodes("p");
            // Block is appended to rather than cleared, so loading into a block that already has
            // content adds to it.
            foreach (XmlNode t in pl)
            {
                P p = new P(t.InnerXml);
                Block.Add(p);
            }
        }
    }
}
