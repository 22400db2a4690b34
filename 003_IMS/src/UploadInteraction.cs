/*
 * Writes and reads an uploadInteraction element: the response identifier goes in an attribute and
 * an optional prompt becomes the child content, both held in members inherited from
 * BlockInteraction. ToXML takes the element name from Label, which the constructor sets, while
 * LoadXML matches the fixed name.
 */
using System.Xml;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// A file that the candidate uploads as the answer.
    /// </summary>
    public class UploadInteraction : BlockInteraction
    {
        public UploadInteraction()
        {
            Label = "uploadInteraction";
        }
        public override string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement(Label);
            // Both null and empty identifiers are left out of the output.
            if (ResponseIdentifier != "" && ResponseIdentifier != null)
                node.SetAttribute("responseIdentifier", ResponseIdentifier);
            if (Prompt != null)
                node.InnerXml = Prompt.ToXML();
            return node.OuterXml;
        }
        public override void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("uploadInteraction");
            if (node == null) return;
            // Assigned even when the attribute is absent, so any earlier identifier is overwritten
            // with whatever GetAttribute returns.
            ResponseIdentifier = DomUtil.GetAttribute(node, "responseIdentifier");
            XmlNode tempNode = node.SelectSingleNode("prompt");
            if (tempNode != null)
            {
                Prompt prompt = new Prompt();
                prompt.LoadXML(tempNode.OuterXml);
                this.Prompt = prompt;
            }
        }
    }
}
