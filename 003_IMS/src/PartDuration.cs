/*
 * Represents the time allowed for one part, named by an identifier, and writes it as a
 * partDuration XML element with identifier and duration attributes.
 */
using System.Xml;

namespace IMS
{
    /// <summary>
    /// 每个Part的持续时间
    /// </summary>
    public class PartDuration
    {

        #region Fields
        //元素识别ID
        private string _identifier;

        //持续时间
        private float _duration;
        #endregion Fields

        #region Constructor
        /// <summary>
        /// Leaves Identifier null and Duration 0, and Identifier must be assigned before ToXML,
        /// which calls ToString on it.
        /// </summary>
        public PartDuration()
        {
        }

        public PartDuration(string identifier, float duration)
        {
            _identifier = identifier;
            _duration = duration;
        }
        #endregion Constructor

        #region Properties
        /// <summary>
        /// 该元素识别ID
        /// </summary>
        public string Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                _identifier = value;
            }
        }

        /// <summary>
        /// 持续时间
        /// </summary>
        public float Duration
        {
            get
            {
                return _duration;
            }
            set
            {
                _duration = value;
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// 将IMS-QTI格式的XML输出
        /// </summary>
        public string ToXML()
        {
            XmlDocument tdoc = new XmlDocument();
            // The node is created in a throwaway document, and only its OuterXml string is
            // returned.
            XmlNode tnode = tdoc.CreateNode(XmlNodeType.Element, "partDuration", null);

            string strInnerXML = "";

            XmlAttribute tAttribute;
            //1、写入元素识别ID
            tAttribute = tdoc.CreateAttribute("identifier");
            tAttribute.Value = _identifier.ToString();
            tnode.Attributes.Append(tAttribute);

            //2、写入持续时间
            tAttribute = tdoc.CreateAttribute("duration");
            // float.ToString() formats with the current thread culture, so 1.5 may appear as "1,5"
            // under a culture that uses a comma as the decimal separator.
            tAttribute.Value = _duration.ToString();
            tnode.Attributes.Append(tAttribute);

            // The element gets no child content, and only its two attributes carry data.
            tnode.InnerXml = strInnerXML;

            return tnode.OuterXml;
        }
        #endregion Methods
    }
}
