/*
 * Represents an inline image and writes it as an element named by Label, which the constructor
 * sets to "img". ToXML writes src and alt unless they are exactly empty, and height and width
 * unless they are zero. Longdesc is kept on the object but not written, and no child content is
 * produced.
 */
using System.Linq;
using System.Xml;

namespace IMS
{
    public class IMG:AtomicInline
    {
        private string _strSrc;
        private string _strAlt;
        private string _strLongdesc;
        private int _intHeight;
        /// <summary>
        /// A height or width of 0 means unset, because ToXML leaves it out.
        /// </summary>
        private int _intWidth;

        /// <summary>
        /// URL to image data
        /// </summary>
        public string Src
        {
            get { return _strSrc; }
            set { _strSrc = value; }
        }
        /// <summary>
        /// Alternative text description
        /// </summary>
        public string Alt
        {
            get { return _strAlt; }
            set { _strAlt = value; }
        }
        /// <summary>
        /// URI of verbose description
        /// </summary>
        public string Longdesc
        {
            get { return _strLongdesc; }
            set { _strLongdesc = value; }
        }
        /// <summary>
        /// Height in pixels
        /// </summary>
        public int Height
        {
            get { return _intHeight; }
            set { _intHeight = value; }
        }
        /// <summary>
        /// Width in pixels
        /// </summary>
        public int Width
        {
            get { return _intWidth; }
            set { _intWidth = value; }
        }

        public IMG()
        {
            Label = "img";
        }
        public override string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateNode(XmlNodeType.Element, Label, null);
            XmlAttribute attr;
            // Only the exact empty string skips these attributes; a null Src or Alt is not equal
            // to "" and still reaches the attribute step.
            if (Src != "")
            {
                attr = doc.CreateAttribute("src");
                attr.Value = this.Src;
                node.Attributes.Append(attr);
            }
            if (Alt != "")
            {
                attr = doc.CreateAttribute("alt");
                attr.Value = this.Alt;
                node.Attributes.Append(attr);
            }
            if (_intHeight != 0)
            {
                attr = doc.CreateAttribute("height");
                // Sizes are written with int.ToString, so 120 becomes "120".
                attr.Value = this._intHeight.ToString();
                node.Attributes.Append(attr);
            }
            if (_intWidth != 0)
            {
                attr = doc.CreateAttribute("width");
                attr.Value = this._intWidth.ToString();
                node.Attributes.Append(attr);
            }
            
            return node.OuterXml;
        }
    }
}
