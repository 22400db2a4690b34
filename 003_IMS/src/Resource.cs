/*
 * Declares the contracts for content that renders itself as XML text, with LoadXML added where the
 * content can also be read back, plus two small element writers. Each writer creates its element
 * on a throwaway XmlDocument, adds an attribute only when its value is not the empty string, sets
 * the child markup as inner XML and returns the element's outer XML.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using IMS.Class;

namespace IMS
{
    /// <summary>
    /// Unlike IFlow, a block can also be refilled from an XML string.
    /// </summary>
    public interface IBlock
    {
        String ToXML();
        void LoadXML(string xml);
    }

    /// <summary>
    /// Content of a block, such as a paragraph or an interaction, that writes its own element.
    /// </summary>
    public interface IFlow
    {
        String ToXML();
    }

    /// <summary>
    /// Content that stands inside a line of text.
    /// </summary>
    public interface IInline
    {
    }

    /// <summary>
    /// Adds output to the memberless IInline marker.
    /// </summary>
    public interface IInlineStatic : IInline
    {
        String ToXML();
    }

    public interface IObjectFlow
    {
        String ToXML();
        void LoadXML(string xml);
    }

    internal interface IStringInteraction
    {
        int Base { get; set; }
        String StringIdentifier { get; set; }
        int ExpectedLength { get; set; }
        String PatternMask { get; set; }
        String PlaceholderText { get; set; }
    }

    public class ResponseVariable : ItemVariable
    {
        public override string ToXML()
        {
            XmlDocument doc = new XmlDocument();

            XmlNode node;
            node = doc.CreateNode(XmlNodeType.Element, "responseVariable", null);
            string s;
            s = "";

            if (Identifier != "")
            {
                XmlAttribute xidentifier;
                xidentifier = doc.CreateAttribute("identifier");
                xidentifier.Value = this.Identifier;
                node.Attributes.Append(xidentifier);
            }

            // Each value's markup is joined in list order; assigning InnerXml then parses the
            // joined text and throws XmlException if it is not well-formed.
            foreach (Value v in this.Value)
            {
                s = s + v.ToXML();
            }
            node.InnerXml = s;
            return node.OuterXml;
        }
    }

    public class Identification
    {

	//Fields
        string _xmlns;

        //Constructors 
        public Identification() { }
        public Identification(String xmlns)
        {
            _xmlns = xmlns;
        }

        //Properties

        public String Xmlns
        {
            get { return _xmlns; }
            set { _xmlns = value; }
        }
        //Methods
        public String ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node;
            String s = "";

            node = doc.CreateNode(XmlNodeType.Element, "identification", null);


            if (_xmlns != "")
            {
                XmlAttribute xxmlns = doc.CreateAttribute("xmlns");
                xxmlns.Value = _xmlns.ToString();

                node.Attributes.Append(xxmlns);
            }
            // s is never filled, so identification is always written with no children and at most
            // its xmlns attribute.
            node.InnerXml = s;
            return node.OuterXml;
        }
	
    }

}
namespace IMS.Class
{
    internal class ItemVariable
    {
        public ItemVariable()
        { 
        }
    }
}
