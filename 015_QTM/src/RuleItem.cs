/*
 * Holds one question-selection rule: an identifier, a difficulty range, a question count, a field
 * count and a per-question score. LoadXML fills every field from the attributes of a root element
 * named ruleItem. The properties only read and write those same fields, with no validation.
 */
using System;

namespace QTM
{
    public class RuleItem
    {
        private string _identifier;
        /// <summary>
        /// LoadXML stores the minimum and maximum as read, without comparing them to each other.
        /// </summary>
        private int _minDifficulty;
        private int _maxDifficulty;
        private int _questionCount;
        private int _fieldCount;
        private float _questionScore;

        public string Identifier
        {
            get
            {
                return this._identifier;
            }
            set
            {
                this._identifier = value;
            }
        }
        /// <summary>
        /// 最小难度
        /// </summary>
        public int MinDifficulty
        {
            get
            {
                return this._minDifficulty;
            }
            set
            {
                this._minDifficulty = value;
            }
        }
        /// <summary>
        /// 最大难度
        /// </summary>
        public int MaxDifficulty
        {
            get
            {
                return this._maxDifficulty;
            }
            set
            {
                this._maxDifficulty = value;
            }
        }
        /// <summary>
        /// 字段个数
        /// </summary>
        public int FieldCount
        {
            get
            {
                return this._fieldCount;
            }
            set
            {
                this._fieldCount = value;
            }
        }
        /// <summary>
        /// 题目数量
        /// </summary>
        public int QuestionCount
        {
            get
            {
                return this._questionCount;
            }
            set
            {
                this._questionCount = value;
            }
        }
        /// <summary>
        /// 单个题目分值
        /// </summary>
        public float QuestionScore
        {
            get
            {
                return this._questionScore;
            }
            set
            {
                this._questionScore = value;
            }
        }

        /// <summary>
        /// 从xml解析生成规则组
        /// </summary>
        /// <param name="xml"></param>
        public void LoadXML(string xml)
        {
            System.Xml.XmlDocument doc = XMLUtils.DomUtil.CreateDom(xml);
            // If the document has no top-level ruleItem element, the method returns and leaves
            // every field unchanged.
            System.Xml.XmlNode root = doc.SelectSingleNode("ruleItem");
            if (root == null) return;

            // The identifier is stored exactly as GetAttribute returns it, with no default.
            this._identifier = XMLUtils.DomUtil.GetAttribute(root, "identifier");

            // When GetAttribute yields null the field becomes 0. Text that is present but not
            // numeric makes Convert throw, and fields assigned before that point keep their new
            // values.
            string _value = XMLUtils.DomUtil.GetAttribute(root, "minDifficulty");
            this._minDifficulty = _value == null ? 0 : Convert.ToInt32(_value);

            _value = XMLUtils.DomUtil.GetAttribute(root, "maxDifficulty");
            this._maxDifficulty = _value == null ? 0 : Convert.ToInt32(_value);

            _value = XMLUtils.DomUtil.GetAttribute(root, "fieldCount");
            this._fieldCount = _value == null ? 0 : Convert.ToInt32(_value);

            _value = XMLUtils.DomUtil.GetAttribute(root, "questionCount");
            this._questionCount = _value == null ? 0 : Convert.ToInt32(_value);

            _value = XMLUtils.DomUtil.GetAttribute(root, "questionScore");
            // The score is parsed as a float; for example "2.5" gives 2.5, and a null attribute
            // gives 0.
            this._questionScore = _value == null ? 0.0f : Convert.ToSingle(_value);
            
        }
    }
}
