/*
 * Models a multiple-answer choice question and converts it to and from an IMS assessment item.
 * ToIMSAssessmentItem writes one response declaration named "Response" that maps every correct
 * answer to the full Score, an optional Score outcome, and then a paragraph block followed by a
 * choice interaction. LoadIMSXML reads that same layout back by position. Both directions share
 * the prompt, shuffle flag, choice list and correct-answer list. Score and DefaultScore travel as
 * strings that are parsed to floats.
 */
using System;
using System.Collections.Generic;

namespace QTM
{
    public class MultipelChoice : Question
    {
        string _prompt;
        string _defaultScore;
        bool _shuffle;
        /// <summary>
        /// Exposed through a getter only, so callers fill and clear the list in place; LoadIMSXML
        /// appends to it.
        /// </summary>
        List<ChoiceItem> _choiceItems;
        /// <summary>
        /// Holds choice identifiers; each one becomes a correct value and a map entry on export.
        /// </summary>
        List<string> _correctAnswer;

        public MultipelChoice()
        {
            _choiceItems = new List<ChoiceItem>();
            _correctAnswer = new List<string>();			
        }

        public string Prompt
        {
            get { return _prompt; }
            set { _prompt = value; }
        }

        public string DefaultScore
        {
            get { return _defaultScore; }
            set { _defaultScore = value; }
        }

        public bool Shuffle
        {
            get { return _shuffle; }
            set { _shuffle = value; }
        }

        public List<ChoiceItem> ChoiceItems
        {
            get { return _choiceItems; }            
        }

        public List<string> CorrectAnswer
        {
            get { return _correctAnswer; }
        }

        public override string ToIMSXML()
        {
            return ToIMSAssessmentItem().ToXML();
        }

		public override IMS.AssessmentItem ToIMSAssessmentItem()
		{
			IMS.AssessmentItem imsQuestion = new IMS.AssessmentItem();

			imsQuestion.Identifier = this.ID.ToString();
			imsQuestion.Title = this.Title;
			imsQuestion.Adaptive = this.Adaptive;
			imsQuestion.TimeDependent = this.TimeDependent;

			IMS.ResponseDeclaration rdResponse = new IMS.ResponseDeclaration();
			rdResponse.Identifier = "Response";
			rdResponse.BaseType = IMS.BaseType.Identifier;
			// Multiple cardinality lets the response hold several identifiers, matching the list
			// of correct answers.
			rdResponse.Cardinality = IMS.Cardinality.Multiple;

			IMS.CorrectResponse crResponse = new IMS.CorrectResponse();

            IMS.Mapping rpMapping = new IMS.Mapping();
            rpMapping.LowerBound = 0;
            // Score and DefaultScore are strings parsed with Convert.ToSingle; a null Score or an
            // empty DefaultScore gives 0, other non-numeric text throws here.
            rpMapping.UpperBound = Convert.ToSingle(this.Score);
            rpMapping.DefaultValue = string.IsNullOrEmpty(this.DefaultScore) ? 0.0f : Convert.ToSingle(this.DefaultScore);
						
			// Every correct choice maps to the whole question's Score: with Score "2" and answers
			// A and C, both map entries carry 2, and UpperBound is also 2.
			foreach (string strValue in _correctAnswer)
			{
				crResponse.Value.Add(new IMS.Value(strValue));


				IMS.MapEntry rpmMapEntry = new IMS.MapEntry(strValue, Convert.ToSingle(this.Score));
				rpMapping.MapEntry.Add(rpmMapEntry);
			}
			rdResponse.CorrectResponse.Add(crResponse);

			
			rdResponse.Mapping.Add(rpMapping);
			imsQuestion.ResponseDeclaration.Add(rdResponse);

            // The Score outcome is written only when DefaultScore is non-empty; LoadIMSXML
            // reads OutcomeDeclaration[0] only when one is present.
            if (this.DefaultScore != null && this.DefaultScore != "")
            {
                IMS.OutcomeDeclaration odcScore = new IMS.OutcomeDeclaration();
                odcScore.Identifier = "Score";
                IMS.DefaultValue dvDefault = new IMS.DefaultValue();
                dvDefault.Value.Add(new IMS.Value(this.DefaultScore));
                odcScore.DefaultValue = dvDefault;
                imsQuestion.OutcomeDeclaration.Add(odcScore);
            }
			

			// The paragraph must be added before the interaction, because LoadIMSXML expects the
			// content at Block[0] and the interaction at Block[1].
			IMS.P imsP = new IMS.P(this.Content);
			imsQuestion.ItemBody.Block.Add(imsP);

			// The interaction and the declaration both use the identifier "Response", which is
			// also what MultipelChoiceAnswer writes for its response variable.
			IMS.ChoiceInteraction imsChoiceInteraction = new IMS.ChoiceInteraction("Response", _shuffle, 1);
			imsChoiceInteraction.Prompt = new IMS.Prompt(_prompt);
			// In QTI, a maximum of 0 places no limit on how many choices may be picked.
			imsChoiceInteraction.MaxChoice = 0;
			// Carries the question's shuffle setting into the interaction.
			imsChoiceInteraction.Shuffle = _shuffle;
			foreach (ChoiceItem ciItem in _choiceItems)
			{
				imsChoiceInteraction.SimpleChioce.Add(new IMS.SimpleChoice(ciItem.ID, ciItem.Content));
			}

			imsQuestion.ItemBody.Block.Add(imsChoiceInteraction);

            imsQuestion.ResponseProcessing = new IMS.ResponseProcessing("MultipleChoice", "");

			return imsQuestion;
		}

        /// <summary>
        /// Assumes the XML has the layout ToIMSAssessmentItem writes; a missing block or
        /// declaration makes an index or cast throw.
        /// </summary>
        public override void LoadIMSXML(string xml)
        {
            IMS.AssessmentItem imsQuestion = new IMS.AssessmentItem();
            imsQuestion.LoadXML(xml);

            this.ID = imsQuestion.Identifier;
            this.Adaptive = imsQuestion.Adaptive;
            this.TimeDependent = imsQuestion.TimeDependent;
            this.Title = imsQuestion.Title;
            this.Prompt = ((IMS.ChoiceInteraction)imsQuestion.ItemBody.Block[1]).Prompt.Value;
            this.Content = ((IMS.P)imsQuestion.ItemBody.Block[0]).Value;
            this.Shuffle = ((IMS.ChoiceInteraction)imsQuestion.ItemBody.Block[1]).Shuffle;

            // Only the first correct response of the first declaration is read. Its values are
            // appended, so loading into an instance that already holds answers keeps the old ones.
            foreach (IMS.Value vle in imsQuestion.ResponseDeclaration[0].CorrectResponse[0].Value)
            {
				this._correctAnswer.Add(vle.ValueText);
            }

            if (imsQuestion.OutcomeDeclaration.Count > 0)
                this.DefaultScore = imsQuestion.OutcomeDeclaration[0].DefaultValue.Value[0].ValueText;
            // Score comes back through float formatting, so "5" returns as "5" but "5.50" returns
            // as "5.5".
            this.Score = imsQuestion.ResponseDeclaration[0].Mapping[0].UpperBound.ToString();

            // Choices are read from the same interaction whose prompt and shuffle flag were taken
            // above.
            IMS.ChoiceInteraction imsChoice = (IMS.ChoiceInteraction)imsQuestion.ItemBody.Block[1];
            foreach (IMS.SimpleChoice imsSimpleChoice in imsChoice.SimpleChioce)
            {
                ChoiceItem newChoiceItem = new ChoiceItem();
                newChoiceItem.ID = imsSimpleChoice.Identifier;
                newChoiceItem.Content = imsSimpleChoice.Text;
                newChoiceItem.Fixed = imsSimpleChoice.Fixed;

                this.ChoiceItems.Add(newChoiceItem);
            }
        }
    }
}
