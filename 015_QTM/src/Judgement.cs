/*
 * Models a true/false question as an IMS choice interaction offering identifiers "0" and "1", and
 * converts it to and from an AssessmentItem. ToIMSAssessmentItem adds the response declaration
 * only when a correct answer is set and the score outcome only when DefaultScore is set, then
 * writes a paragraph block followed by the choice block. LoadIMSXML reads the same positions back
 * and expects the response declaration, its mapping and correct response, and the choice prompt to
 * be present.
 */
using System;
using IMS;


namespace QTM
{
    public class Judgement : Question
    {
        private string _strPrompt;
        private string _strCorrectAnswer;
        /// <summary>
        /// Kept as text; it becomes both the mapping's default value and the default of the Score
        /// outcome.
        /// </summary>
        private string _strDefaultScore;
        private bool _bolShuffle;

        public string Prompt
        {
            get
            {
                return _strPrompt;
            }
            set
            {
                _strPrompt = value;
            }
        }

        public string CorrectAnswer
        {
            get
            {
                return _strCorrectAnswer;
            }
            set
            {
                _strCorrectAnswer = value;
            }
        }

        public string DefaultScore
        {
            get
            {
                return _strDefaultScore;
            }
            set
            {
                _strDefaultScore = value;
            }
        }

        public bool Shuffle
        {
            get { return _bolShuffle; }
            set { _bolShuffle = value; }
        }

        public override string ToIMSXML()
        {
            return ToIMSAssessmentItem().ToXML();
        }

        public override void LoadIMSXML(string xml)
        {
            AssessmentItem item = new AssessmentItem();
            item.LoadXML(xml);

            // assessmentItem attribute;
            this.ID = item.Identifier;
            this.Adaptive = item.Adaptive;
            this.TimeDependent = item.TimeDependent;
            this.Title = item.Title;

            // Block 0 must be the content paragraph and block 1 the choice interaction, matching
            // the order ToIMSAssessmentItem writes.
            this.Prompt = ((ChoiceInteraction)item.ItemBody.Block[1]).Prompt.Value;
            this.Content = ((P)item.ItemBody.Block[0]).Value;
            this.Shuffle = ((ChoiceInteraction)item.ItemBody.Block[1]).Shuffle;
            this.CorrectAnswer = item.ResponseDeclaration[0].CorrectResponse[0].Value[0].ValueText;
            // This reads the first outcome declaration when there is one, so the score outcome
            // must come first.
            if (item.OutcomeDeclaration.Count > 0)
                this.DefaultScore = item.OutcomeDeclaration[0].DefaultValue.Value[0].ValueText;
            // Score is read from the mapping's upper bound, which ToIMSAssessmentItem sets to the
            // same value it maps to the correct answer.
            this.Score = item.ResponseDeclaration[0].Mapping[0].UpperBound.ToString();
        }

        public override AssessmentItem ToIMSAssessmentItem()
        {
            AssessmentItem item = new AssessmentItem();

            // ID must be set before this call, since ToString is invoked on it directly.
            item.Identifier = this.ID.ToString();
            item.Title = this.Title;
            item.Adaptive = this.Adaptive;
            item.TimeDependent = this.TimeDependent;

            // Set response declaration
            if (_strCorrectAnswer != null && _strCorrectAnswer != "")
            {
                ResponseDeclaration response = new ResponseDeclaration();
                response.Identifier = "Response";
                response.BaseType = BaseType.Identifier;
                response.Cardinality = Cardinality.Single;
                CorrectResponse correctAnswer = new CorrectResponse();
                correctAnswer.Value.Add(new Value(_strCorrectAnswer));
                response.CorrectResponse.Add(correctAnswer);
                // For Score "5", DefaultScore "1" and correct answer "1", the mapping runs 0 to 5
                // with default 1 and maps identifier "1" to 5.
                Mapping m = new Mapping();
                m.LowerBound = 0;
                m.UpperBound = Convert.ToSingle(Score);
                // An empty DefaultScore gives the mapping a default value of 0, as null does.
                m.DefaultValue = string.IsNullOrEmpty(DefaultScore) ? 0.0f : Convert.ToSingle(DefaultScore);
                MapEntry me = new MapEntry(_strCorrectAnswer, Convert.ToSingle(Score));
                m.MapEntry.Add(me);
                response.Mapping.Add(m);
                item.ResponseDeclaration.Add(response);
            }

            // Set score outcome declaration
            if (_strDefaultScore != null && _strDefaultScore != "")
            {
                // The outcome is named "Score" and only carries the default value; its cardinality
                // and base type are not set here.
                OutcomeDeclaration outcome = new OutcomeDeclaration();
                outcome.Identifier = "Score";
                DefaultValue df = new DefaultValue();
                df.Value.Add(new Value(_strDefaultScore));
                outcome.DefaultValue = df;
                item.OutcomeDeclaration.Add(outcome);
            }

            P p = new P(this.Content);
            item.ItemBody.Block.Add(p);
            ChoiceInteraction judge = new ChoiceInteraction("Response", _bolShuffle, 1);
            judge.Prompt = new Prompt(_strPrompt);
            judge.Shuffle = _bolShuffle;
            judge.MaxChoice = 1;
            // With BaseType Identifier the response is compared against these choice identifiers,
            // so the correct answer is expected to be "0" or "1".
            judge.SimpleChioce.Add(new SimpleChoice("0", "错误"));
            judge.SimpleChioce.Add(new SimpleChoice("1", "正确"));

            item.ItemBody.Block.Add(judge);
            item.ResponseProcessing = new ResponseProcessing("Judgement", "");

            return item;
        }
    }
}
