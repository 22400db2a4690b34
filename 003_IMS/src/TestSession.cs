/*
 * Collects a test session's overall duration, per-part durations and outcome variables, and
 * serializes them as one testSession XML element whose children are the PartDuration elements
 * followed by the OutcomeVariable elements.
 */
using System.Xml;
using System.Collections.Generic;

namespace IMS
{
    public class TestSession
    {
        #region field
        //持续时间
        private float _duration;

        //每个Part的持续时间
        private List<PartDuration> _partDuration;

        //每个面的得分
        private List<OutcomeVariable> _outcomeVariable;
        #endregion field 

        #region constructor
        /// <summary>
        /// Both lists start empty and are never replaced, and the get-only properties expose them
        /// so callers fill them directly.
        /// </summary>
        public TestSession()
        {
            _partDuration = new List<PartDuration>();
            _outcomeVariable = new List<OutcomeVariable>();
        }
        #endregion constructor

        #region Properties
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
        public List<PartDuration> PartDuration
        {
            get 
            { 
                return _partDuration;
            }
        }

        public List<OutcomeVariable> OutcomeVariable
        {
            get
            {
                return _outcomeVariable;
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
            XmlNode tnode = tdoc.CreateNode(XmlNodeType.Element, "testSession", null);

            string strInnerXML = "";

            XmlAttribute tAttribute;

            //持续时间
            tAttribute = tdoc.CreateAttribute("duration");
            // The duration attribute is always written, formatted by float.ToString() with the
            // current culture.
            tAttribute.Value = _duration.ToString();
            tnode.Attributes.Append(tAttribute);

            //每个PART的持续时间
            foreach (PartDuration pd in _partDuration)
            {
                strInnerXML += pd.ToXML();
            }
            foreach (OutcomeVariable ov in _outcomeVariable)
            {
                strInnerXML += ov.ToXML();
            }
            tnode.InnerXml = strInnerXML;

            return tnode.OuterXml;
        }
        #endregion Methods
    }
}
