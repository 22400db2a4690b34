/*
 * Holds one section of a test paper and converts it to and from an assessmentSection XML element.
 * The constructors create a default Selection, RubricBlock and JudgementRule and an empty part
 * list, while Ordering stays null until it is assigned or loaded. ToXML writes the attributes,
 * then joins the child objects' XML and the parts' XML in a fixed order. LoadXML reads the
 * attributes and child elements back and hands each child element to its own type's LoadXML.
 */
using System;
using System.Xml;
using System.Text;
using System.Collections.Generic;

namespace IMS
{
    /// <summary>
    /// 试卷的一个节
    /// </summary>
    public class AssessmentSection : SectionPart
    {

        #region Field 
        //元素识别ID
        private string _identifier;

        //节的标题
        private string _title;

        //该节的内容在试卷载入时是否应立即显示
        private bool _visible;

        //是否修改选择、顺序规则，使该节下属标题为assessmentItem的children同时输出
        private bool _keepTogether;

        //选择规则
        private Selection _selection;

        //顺序规则
        private Ordering _ordering;

        //要求块，显示测验和考试的直接说明
        private RubricBlock _rubricBlock;

        //节的标题下属的children集合
        private List<SectionPart> _sectionPart;

        //过关规则
        private JudgementRule _judgementRule;
        #endregion Field

        #region Constructor
        /// <summary>
        /// Identifier and Title stay null, and Visible and KeepTogether stay false, until they are
        /// set.
        /// </summary>
        public AssessmentSection()
        {
            _selection = new Selection();
            _rubricBlock = new RubricBlock();
            _sectionPart = new List<SectionPart>();
            _judgementRule = new JudgementRule();
        }

        /// <summary>
        /// Visible and KeepTogether keep their default false, and the child objects are created the
        /// same way as in the parameterless constructor.
        /// </summary>
        public AssessmentSection(string Identifier, string Title)
        {
            _identifier = Identifier;
            _title = Title;

            _selection = new Selection();
            _rubricBlock = new RubricBlock();
            _sectionPart = new List<SectionPart>();
            _judgementRule = new JudgementRule();
        }

        /// <summary>
        /// Only KeepTogether keeps its default false here.
        /// </summary>
        public AssessmentSection(string Identifier, string Title, bool Visible)
        {
            _identifier = Identifier;
            _title = Title;
            _visible = Visible;

            _selection = new Selection();
            _rubricBlock = new RubricBlock();
            _sectionPart = new List<SectionPart>();
            _judgementRule = new JudgementRule();
        }
        #endregion Constructor

        #region Properties
        /// <summary>
        /// 元素识别ID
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


        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }


        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
            }
        }


        public bool KeepTogether
        {
            get
            {
                return _keepTogether;
            }
            set
            {
                _keepTogether = value;
            }
        }


        public Selection Selection
        {
            get
            {
                return _selection;
            }
            set
            {
                _selection = value;
            }
        }


        public Ordering Ordering
        {
            get
            {
                return _ordering;
            }
            set
            {
                _ordering = value;
            }
        }


        public RubricBlock RubricBlock
        {
            get
            {
                return _rubricBlock;
            }
            set
            {
                _rubricBlock = value;
            }
        }

        public JudgementRule JudgementRule
        {
            get
            {
                return _judgementRule;
            }
            set
            {
                _judgementRule = value;
            }
        }

        /// <summary>
        /// There is only a getter, so callers add or remove parts on the returned list itself, and
        /// ToXML writes the parts in list order.
        /// </summary>
        public List<SectionPart> SectionPart
        {
            get { return _sectionPart; }
        }

        /// <summary>
        /// Builds the element detached in a throwaway XmlDocument, then assigns the joined child
        /// XML to InnerXml, which parses it, so every child's ToXML must return well-formed XML for
        /// this to succeed.
        /// </summary>
        public override string ToXML()
        {
            XmlDocument tdoc = new XmlDocument();
            XmlNode tnode = tdoc.CreateNode(XmlNodeType.Element, "assessmentSection", null);

            StringBuilder strInnerXML = new StringBuilder();

            XmlAttribute tAttribute;
            //元素识别ID
            if (Identifier != "")
            {
                tAttribute = tdoc.CreateAttribute("identifier");
                tAttribute.Value = _identifier;
                tnode.Attributes.Append(tAttribute);
            }

            // As with the identifier above, the title attribute is skipped only when the value
            // equals the empty string.
            if (_title != "")
            {
                tAttribute = tdoc.CreateAttribute("title");
                tAttribute.Value = _title;
                tnode.Attributes.Append(tAttribute);
            }

            // visible and keepTogether are always written with bool.ToString(), which gives "True"
            // or "False", and LoadXML's Convert.ToBoolean reads these back.
            tAttribute = tdoc.CreateAttribute("visible");
            tAttribute.Value = _visible.ToString();
            tnode.Attributes.Append(tAttribute);

            tAttribute = tdoc.CreateAttribute("keepTogether");
            tAttribute.Value = _keepTogether.ToString();
            tnode.Attributes.Append(tAttribute);

            // The output order of children is selection, ordering, rubric block, judgement rule,
            // then the section parts; Ordering is null unless set or loaded, and is then left out.
            if (_selection != null)
                strInnerXML.Append(_selection.toXML());
            if (_ordering != null)
                strInnerXML.Append(_ordering.ToXML());
            if (_rubricBlock != null)
                strInnerXML.Append(_rubricBlock.ToXML());
            // The judgement rule is written only when it holds at least one JudgementItem, so the
            // empty default rule from the constructor produces nothing.
            if (_judgementRule != null && _judgementRule.JudgementItem.Count > 0)
                strInnerXML.Append(_judgementRule.ToXML());

            // Each part uses its own override of ToXML, so any SectionPart subtype in the list
            // serializes through the same call.
            foreach (SectionPart part in _sectionPart)
            {
                strInnerXML.Append(part.ToXML());
            }

            tnode.InnerXml = strInnerXML.ToString();

            return tnode.OuterXml;

        }
        #endregion Properties


        #region 从xml格式的数据转化为AssessmentSection类型的数据
        /// <summary>
        /// 根据xml格式的数据初始化本节
        /// </summary>
        public override void LoadXML(string xml)
        {
            XmlDocument doc = XMLUtils.DomUtil.CreateDom(xml);
            // The query only matches when assessmentSection is the root element with no namespace;
            // otherwise the method returns and leaves this object unchanged.
            XmlNode section = doc.SelectSingleNode("assessmentSection");
            if (section == null)
                return;

            _identifier = XMLUtils.DomUtil.GetAttribute(section, "identifier");
            _title = XMLUtils.DomUtil.GetAttribute(section, "title");
            string visibleString = XMLUtils.DomUtil.GetAttribute(section, "visible");
            // A missing attribute gives false; otherwise Convert.ToBoolean accepts "true" or
            // "false" in any letter case and throws FormatException for anything else, for example
            // "1".
            _visible = visibleString != null && Convert.ToBoolean(visibleString);
            string keepString = XMLUtils.DomUtil.GetAttribute(section, "keepTogether");
            _keepTogether = keepString != null && Convert.ToBoolean(keepString);

            //顺序
            XmlNode tmpNode = section.SelectSingleNode("ordering");
            // Ordering and rubric block are replaced only when their elements are present; when
            // they are absent, the earlier values stay, such as the default RubricBlock from the
            // constructor.
            if (tmpNode != null)
            {
                Ordering ordering = new Ordering();
                ordering.LoadXML(tmpNode.OuterXml);
                _ordering = ordering;
            }

            //指导语
            tmpNode = section.SelectSingleNode("rubricBlock");
            if (tmpNode != null)
            {
                RubricBlock rubricBlock = new RubricBlock();
                rubricBlock.LoadXML(tmpNode.OuterXml);
                _rubricBlock = rubricBlock;
            }

            //及格条件
            System.Xml.NameTable nt = new System.Xml.NameTable();
            // The judgement rule element lives in a namespace, so the lookup registers a prefix
            // for its URI on a fresh namespace manager; a judgementRule child without that
            // namespace is not found.
            System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(nt);
            nsmgr.AddNamespace("brimero", "www.brimero.com.cn");
            tmpNode = section.SelectSingleNode("brimero:judgementRule", nsmgr);
            if (tmpNode != null)
            {
                JudgementRule judgementRule = new JudgementRule();
                judgementRule.LoadXML(tmpNode.OuterXml);
                _judgementRule = judgementRule;
            }

            //试题
            XmlNodeList items = section.SelectNodes("assessmentItem");
            // Each direct assessmentItem child becomes a new AssessmentItem added to the end of
            // the existing list, so parts already present are kept and a second load adds every
            // item again.
            foreach (XmlNode itemNode in items)
            {
                AssessmentItem item = new AssessmentItem();
                item.LoadXML(itemNode.OuterXml);
                _sectionPart.Add(item);
            }

        }
        #endregion

    }
}
