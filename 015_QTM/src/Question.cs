/*
 * Abstract base for question types: holds shared item fields and a score whose text is checked
 * against ScoreType on assignment, and declares the IMS conversions each subclass overrides.
 * parseQuestion inspects the interaction elements in the IMS XML to pick a concrete subclass,
 * creates it and lets its LoadIMSXML fill it.
 */
using System;
using System.Xml;
using XMLUtils;
using IMS;

namespace QTM
{
    public abstract class Question
    {

        private string _strID;
        private string _strTitle;
        private string _strContent;
        private bool _bolAdaptive;
        private bool _bolTimeDependent;
        private string _strScore;
        private ScoreType _scoreType;
        public string ID
        {
            get
            {
                return _strID;
            }
            set
            {
                _strID = value;
            }
        }

        public string Title
        {
            get
            {
                return _strTitle;
            }
            set
            {
                _strTitle = value;
            }
        }
        public string Content
        {
            get
            {
                return _strContent;
            }
            set
            {
                _strContent = value;
            }
        }

        public bool Adaptive
        {
            get
            {
                return _bolAdaptive;
            }
            set
            {
                _bolAdaptive = value;
            }
        }

        public bool TimeDependent
        {
            get
            {
                return _bolTimeDependent;
            }
            set
            {
                _bolTimeDependent = value;
            }
        }

        public string Score
        {
            get
            {
                return _strScore;
            }
            set
            {
                // Validation uses the ScoreType in effect at this moment, so ScoreType must be
                // assigned before Score for the check to apply.
                Validate_Score(value);
                _strScore = value;
            }
        }

        public ScoreType ScoreType
        {
            get
            {
                return _scoreType;
            }
            set
            {
                _scoreType = value;
            }
        }

        public Question()
        {
            _bolAdaptive = false;
            _bolTimeDependent = false;
        }

        /// <summary>
        /// The base conversions return null and LoadIMSXML does nothing; concrete question types
        /// override them.
        /// </summary>
        public virtual IMS.AssessmentItem ToIMSAssessmentItem()
        {
            return null;
        }

        public virtual string ToIMSXML()
        {
            return null;
        }

        public virtual void LoadIMSXML(string xml)
        {

        }

        /// <summary>
        /// Converting is only a format check and the result is discarded; a null value converts to
        /// 0 and passes. A FormatException becomes ScoreFormatException with the bad text in the
        /// message; an out-of-range integer raises OverflowException, which is not caught here. Any
        /// ScoreType other than Float or Integer accepts every value.
        /// </summary>
        private void Validate_Score(string ScoreValue)
        {
            try
            {
                switch (this.ScoreType)
                {
                    case ScoreType.Float:
                        float scoreFloat = Convert.ToSingle(ScoreValue);
                        break;
                    case ScoreType.Integer:
                        int scoreInt = Convert.ToInt32(ScoreValue);
                        break;
                    default:
                        break;
                }
            }
            catch (System.FormatException e)
            {
                throw new QTM.Exception.ScoreFormatException("分数格式不正确：" + ScoreValue, e);
            }
        }

        /// <summary>
        /// Checks run in a fixed order: several choice interactions mean a composite question, a
        /// single one is classified by maxChoices, then text-entry and extended-text interactions
        /// are tried; null is returned when none is found. The XPath steps have no namespace
        /// prefix, so they only match elements without a namespace.
        /// </summary>
        public static Question parseQuestion(string imsXml)
        {
            XmlDocument doc = DomUtil.CreateDom(imsXml);
            XmlNodeList list;

            list = doc.SelectNodes("assessmentItem/itemBody/choiceInteraction");
            if (list.Count > 1)
            {
                return parseCompositeChoice(imsXml);
            }

            if (list.Count == 1)
            {
                // A choice interaction without a maxChoices attribute allows one choice, as
                // IMS.ChoiceInteraction reads it.
                if ((DomUtil.GetAttribute(list[0], "maxChoices") ?? "1") == "1")
                {
                    return parseSingleChoice(imsXml);
                }
                else if (list[0].Attributes["maxChoices"].Value == "0")
                {
                    return parseMultipelChoice(imsXml);
                }
                else
                {
                    // When maxChoices is neither "1" nor "0", exactly two options mark a
                    // true/false question. Any other count is a multiple choice with a limit.
                    list = list[0].SelectNodes("simpleChoice");

                    // For example maxChoices "2" with two simpleChoice elements becomes a
                    // Judgement, while maxChoices "2" with four becomes a multiple choice.
                    if (list.Count == 2)
                    {
                        return parseJudgement(imsXml);
                    }
                    return parseMultipelChoice(imsXml);
                }
            }

            list = doc.SelectNodes("assessmentItem/itemBody/textEntryInteraction");
            if (list.Count > 0)
            {
                return parseTextEntry(imsXml);
            }

            list = doc.SelectNodes("assessmentItem/itemBody/extendedTextInteraction");
            if (list.Count > 0)
            {
                return parseExtendedText(imsXml);
            }

            return null;
        }

        /// <summary>
        /// Each parse helper creates an empty instance of its type and fills it through LoadIMSXML;
        /// errors from the load are not caught.
        /// </summary>
        public static CompositeChoice parseCompositeChoice(string imsXml)
        {
            CompositeChoice compositeChoice = new CompositeChoice();
            compositeChoice.LoadIMSXML(imsXml);
            return compositeChoice;
        }
        public static SingleChoice parseSingleChoice(string imsXml)
        {
            SingleChoice singleChoice = new SingleChoice();
            singleChoice.LoadIMSXML(imsXml);
            return singleChoice;
        }

        public static MultipelChoice parseMultipelChoice(string imsXml)
        {
            MultipelChoice multipelChoice = new MultipelChoice();
            multipelChoice.LoadIMSXML(imsXml);
            return multipelChoice;
        }

        public static Judgement parseJudgement(string imsXml)
        {
            Judgement judgement = new Judgement();
            judgement.LoadIMSXML(imsXml);
            return judgement;
        }

        public static TextEntry parseTextEntry(string imsXml)
        {
            TextEntry textEntry = new TextEntry();
            textEntry.LoadIMSXML(imsXml);
            return textEntry;
        }

        public static ExtendedText parseExtendedText(string imsXml)
        {
            ExtendedText extendedText = new ExtendedText();
            extendedText.LoadIMSXML(imsXml);
            return extendedText;
        }
    }
}
