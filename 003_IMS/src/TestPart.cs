/*
 * Serializes and loads two assessment elements: testPart, which carries navigation and submission
 * modes and nests item session control, time limits and sections, and choiceInteraction, which
 * carries shuffle and max-choice settings with a prompt and its choices. Both follow one path.
 * Writing builds the element on a throwaway XmlDocument, adds the attributes, concatenates each
 * child's own XML and assigns it as inner XML. Loading parses the string with DomUtil.CreateDom,
 * returns quietly if the expected root element is absent, reads the attributes, then passes each
 * child element's outer XML to a new child object's LoadXML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using XMLUtils;
using IMS;

namespace IMS
{
    public class TestPart
    {
        /// <summary>
        /// With the parameterless constructor both modes start at their first members, Liner and
        /// Individual, and these are written out unless changed.
        /// </summary>
        NavigationMode _navigationMode;
        SubmissionMode _submissionMode;
        ItemSessionControl _itemSessionControl;
        TimeLimits _timeLimits ;
        /// <summary>
        /// Both constructors create the lists, and they are exposed only through getters, so
        /// callers add to them but cannot replace them.
        /// </summary>
        List<AssessmentSection> _assessmentSection ;
        List<ScoreReport> _scoreReport;

        public TestPart() 
        {
            _assessmentSection = new List<AssessmentSection>();
            _scoreReport = new List<ScoreReport>();
        }

        public TestPart(NavigationMode navigationMode, SubmissionMode submissionMode)
        {        
            _assessmentSection = new List<AssessmentSection>();
            _scoreReport = new List<ScoreReport>();
            _navigationMode = navigationMode;
            _submissionMode = submissionMode;
        
        }

        public NavigationMode NavigationMode 
        {
            get { return _navigationMode; }
            set { _navigationMode = value; }
        }
        public SubmissionMode SubmissionMode
        {
            get { return _submissionMode; }
            set { _submissionMode = value; }
        }

        public ItemSessionControl ItemSessionControl 
        {
            get { return _itemSessionControl; }
            set { _itemSessionControl = value; }

        }
        public TimeLimits TimeLimits 
        {
            get { return _timeLimits; }
            set { _timeLimits = value; }
        }
        public List<AssessmentSection> AssessmentSection 
        {
            get {return _assessmentSection ;}
        }
        public List<ScoreReport> ScoreReport 
        {
            get {return _scoreReport ;}
        }


        /// <summary>
        /// Attributes come first, then children in a fixed order: itemSessionControl, timeLimits,
        /// then each section in list order. ScoreReport entries are not written.
        /// </summary>
        public String toXML()
        {
            XmlDocument doc = new XmlDocument();

            XmlNode node;
            StringBuilder sbuilder = new StringBuilder();

            //Create the testPart element
            node = doc.CreateNode(XmlNodeType.Element, "testPart", null);

            //Create the navigationMode attribute of the testPart element
            XmlAttribute xaNavigationMode = doc.CreateAttribute("navigationMode");
            // Enum names are written verbatim; for example NavigationMode.NoLiner gives
            // navigationMode="NoLiner".
            xaNavigationMode.Value = _navigationMode.ToString();
            node.Attributes.Append(xaNavigationMode);

            //Create the SubmissionMode attribute of the testPart element
            XmlAttribute xaSubmissionMode = doc.CreateAttribute("submissionMode");
            xaSubmissionMode.Value = _submissionMode.ToString();
            node.Attributes.Append(xaSubmissionMode);

            // Unset children are skipped, so a part with no session control or time limits
            // produces no element for them.
            if (_itemSessionControl != null)
            {
                sbuilder.Append(_itemSessionControl.toXML());
            }
            if (_timeLimits != null)
            {
                sbuilder.Append(_timeLimits.ToXML());
            }
            foreach (AssessmentSection AS in _assessmentSection)
            {
                sbuilder.Append(AS.ToXML());
            }

            // Assigning InnerXml parses the concatenated child text and throws XmlException if any
            // child produced markup that is not well-formed.
            node.InnerXml = sbuilder.ToString();
            return node.OuterXml;
        }
        /// <summary>
        /// Adds to the existing section list rather than replacing it, so loading twice into one
        /// object doubles the sections; score reports are not read back.
        /// </summary>
        public void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode parent = doc.SelectSingleNode("testPart");
            if (parent == null) return;
            // The modes are overwritten on every load, while the children below are replaced only
            // when present.
            _navigationMode = Enum.parseNavigationMode(DomUtil.GetAttribute(parent, "navigationMode"));
            _submissionMode = Enum.parseSubmissionMode(DomUtil.GetAttribute(parent, "submissionMode"));

            XmlNode tvalue;

            // Only the first itemSessionControl child is read; when none is found the existing
            // value is kept rather than cleared.
            tvalue = parent.SelectSingleNode("itemSessionControl");
            if (tvalue != null)
            {
                ItemSessionControl isc;
                isc = new ItemSessionControl();
                // Passing the element's outer XML gives the child's LoadXML a complete document
                // with that element as its root.
                isc.LoadXML(tvalue.OuterXml);
                _itemSessionControl = isc;
            }

            tvalue = parent.SelectSingleNode("timeLimits");
            if (tvalue != null)
            {
                TimeLimits tl = new TimeLimits();
                tl.LoadXML(tvalue.OuterXml);
                _timeLimits = tl;
            }

            XmlNodeList tvalues = parent.SelectNodes("assessmentSection");
            foreach (XmlNode t in tvalues)
            {

                AssessmentSection aso = new AssessmentSection();
                aso.LoadXML(t.OuterXml);
                _assessmentSection.Add(aso );
            }

        }
    }

    /// <summary>
    /// Both constructors set Label, which ToXML uses as the element name, while LoadXML always
    /// selects the literal name choiceInteraction.
    /// </summary>
    public class ChoiceInteraction : BlockInteraction 
    {
        bool _bolShuffle = false;
        /// <summary>
        /// A newly constructed interaction has maxChoices 0, but LoadXML uses 1 when the attribute
        /// is missing, so the two paths differ in their default.
        /// </summary>
        int _intMaxChoice=0;
        List <SimpleChoice> _SimpleChioce ;

        public bool Shuffle 
        {
            get { return _bolShuffle; }
            set { _bolShuffle = value; }
        }
        public int MaxChoice 
        {
            get { return _intMaxChoice; }
            set { _intMaxChoice = value; }
        }
        public List<SimpleChoice> SimpleChioce 
        {
            get { return _SimpleChioce; }
        }

        public ChoiceInteraction ()
        {
            base.Label = "choiceInteraction";
            _SimpleChioce = new List<SimpleChoice>();
        }

        public ChoiceInteraction(string ResponseIdentifier, bool Shuffle, int MaxChoice) 
        {
            base.Label = "choiceInteraction";
            _SimpleChioce = new List<SimpleChoice>();
            base.ResponseIdentifier = ResponseIdentifier;
            _bolShuffle = Shuffle;
            _intMaxChoice = MaxChoice;        
        }

        public override string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node;
            
            //Oreate element
            node = doc.CreateNode(XmlNodeType.Element, base.Label, null);

            //Create attributes
            if (base.ResponseIdentifier != "")
            {
                XmlAttribute xResponseIdentifier = doc.CreateAttribute("responseIdentifier");
                xResponseIdentifier.Value = base.ResponseIdentifier;
                node.Attributes.Append(xResponseIdentifier);
            }
            XmlAttribute xShuffle = doc.CreateAttribute("shuffle");
            // bool.ToString gives "True" or "False"; Convert.ToBoolean accepts either case on
            // load, so the value reads back unchanged.
            xShuffle.Value = _bolShuffle.ToString();
            node.Attributes.Append(xShuffle);
            XmlAttribute xMaxChoices = doc.CreateAttribute("maxChoices");
            xMaxChoices.Value = _intMaxChoice.ToString();
            node.Attributes.Append(xMaxChoices);

            //Create elements
            StringBuilder s = new StringBuilder();
            // Prompt must be set before ToXML is called, because its XML is appended without a
            // null check and always comes before the choices.
            Prompt p = base.Prompt;
            s.Append(p.ToXML());
            foreach (SimpleChoice simpleChoice in _SimpleChioce)
            {
                s.Append(simpleChoice.ToXML());
            }

            node.InnerXml = s.ToString();
            return node.OuterXml;
        }
        public override void LoadXML(string xml)
        {
            XmlDocument doc = DomUtil.CreateDom(xml);
            XmlNode parent = doc.SelectSingleNode("choiceInteraction");
            if (parent == null) return;
            base.ResponseIdentifier = DomUtil.GetAttribute(parent, "responseIdentifier");

            //获取属性如果没有则设置为默认值

            string shuffle = DomUtil.GetAttribute(parent, "shuffle");
            // A missing shuffle attribute reads as false. Any text present goes through
            // Convert.ToBoolean, so "TRUE" gives true and text such as "yes" throws
            // FormatException.
            _bolShuffle = (shuffle != null) && System.Convert.ToBoolean(shuffle);
 
            string maxChoice = DomUtil.GetAttribute(parent, "maxChoices");
            // For example, maxChoices="3" gives 3 and a missing attribute gives 1, while
            // non-numeric text makes Convert.ToInt32 throw FormatException.
            _intMaxChoice = maxChoice == null ? 1 : System.Convert.ToInt32(maxChoice);

            //读取子元素
            XmlNode t;
            // Only the first prompt is read; when there is none, the existing Prompt is kept.
            t = parent.SelectSingleNode("prompt");
            if (t != null)
            {
                Prompt prompt = new Prompt();
                prompt.LoadXML(t.OuterXml);
                Prompt = prompt;
            }
            // Choices are appended in document order to the existing list without clearing it, so
            // loading twice into one object duplicates them.
            XmlNodeList tvalues = parent.SelectNodes("simpleChoice");
            foreach (XmlNode tvalue in tvalues)
            {   
                SimpleChoice su = new SimpleChoice();
                su.LoadXML(tvalue.OuterXml);
                SimpleChioce.Add(su);
            
            }      
        }
    }
}
