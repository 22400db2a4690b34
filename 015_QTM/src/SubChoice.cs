/*
 * Data holder for one sub-question of a choice item: an ID, a prompt, a choice type text, its
 * options and its correct answers.
 */
using System.Collections.Generic;

namespace QTM
{
    public class SubChoice
    {
        private string _ID;
        private string _Prompt;
        private List<ChoiceItem> _ChoiceItems;
        private List<string> _CorrectAnswer;
        /// <summary>
        /// Free text; nothing in this class checks its value.
        /// </summary>
        private string _ChoiceType;

        /// <summary>
        /// Both lists are created here, so a new instance never has null collections; ChoiceItems
        /// has no setter and is filled in place, while CorrectAnswer can be replaced, including by
        /// null.
        /// </summary>
        public SubChoice()
            : base()
        {
            _ChoiceItems = new List<ChoiceItem>();
            _CorrectAnswer = new List<string>();
        }

        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public string Prompt
        {
            get
            {
                return _Prompt;
            }
            set
            {
                _Prompt = value;
            }
        }

        public string ChoiceType
        {
            get
            {
                return _ChoiceType;
            }
            set
            {
                _ChoiceType = value;
            }
        }

        public List<string> CorrectAnswer
        {
            get
            {
                return _CorrectAnswer;
            }
            set
            {
                _CorrectAnswer = value;
            }
        }

        public List<ChoiceItem> ChoiceItems
        {
            get
            {
                return _ChoiceItems;
            }
        }
    }
}
