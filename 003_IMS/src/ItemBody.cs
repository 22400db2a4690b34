/*
 * Keeps the ordered flow content of an item and converts it to and from an itemBody element. ToXML
 * joins each block's own XML in list order. LoadXML walks the children in document order and turns
 * paragraphs and the four known interaction kinds back into blocks, with each interaction reading
 * its own element.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// The content of an item shown to the candidate: paragraphs and interactions, in order.
    /// </summary>
    public class ItemBody
    {
        private List<IFlow> _block;

        public ItemBody()
        {
            _block = new List<IFlow>();
        }

        public List<IFlow> Block
        {
            get { return _block; }
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "itemBody", null);
            StringBuilder sbuilder = new StringBuilder();
            foreach (IFlow flow in _block)
            {
                sbuilder.Append(flow.ToXML());
            }
            // Assigning InnerXml parses the joined text, so every block must produce well-formed
            // markup or an XmlException is thrown.
            node.InnerXml = sbuilder.ToString();
            return node.OuterXml;
        }
        /// <summary>
        /// Rebuilds the blocks from the child elements written by ToXML; any other child is
        /// skipped. Blocks are appended to the current list.
        /// </summary>
        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode node = doc.SelectSingleNode("itemBody");
            if (node == null) return;
            foreach (XmlNode child in node.ChildNodes)
            {
                BlockInteraction interaction;
                switch (child.Name)
                {
                    case "p":
                        // A paragraph takes the child's inner markup. The interactions below
                        // receive OuterXml because their LoadXML looks for their own root element,
                        // and continue skips that shared step here.
                        _block.Add(new P(child.InnerXml));
                        continue;
                    case "choiceInteraction":
                        interaction = new ChoiceInteraction();
                        break;
                    case "textEntryInteraction":
                        interaction = new TextEntryInteraction();
                        break;
                    case "extendedTextInteraction":
                        interaction = new ExtendedTextInteraction();
                        break;
                    case "uploadInteraction":
                        interaction = new UploadInteraction();
                        break;
                    // Whitespace text and comment nodes also end here, so they do not survive a
                    // write-and-read round trip.
                    default:
                        continue;
                }
                interaction.LoadXML(child.OuterXml);
                _block.Add(interaction);
            }
        }
    }
}
