/*
 * Models a single-answer choice question and converts it to and from an IMS assessment item.
 * ToIMSAssessmentItem writes a response declaration only when a correct answer is set, then an
 * optional Score outcome, then a paragraph block and a one-choice interaction. LoadIMSXML reads
 * that layout back by position and index. Score and DefaultScore are kept as strings and parsed to
 * floats on export.
 */
using System;
using System.Collections.Generic;

namespace QTM
{
	/// <summary>
	/// 单项选择题
	/// </summary>
	public class SingleChoice : Question
	{
		string _strPrompt;
		/// <summary>
		/// Not set by the constructor, so it starts as null, and export then leaves out the whole
		/// response declaration.
		/// </summary>
		string _strCorrectAnswer;		
		string _strDefaultScore;
		bool _bolShuffle;
		/// <summary>
		/// Created in the constructor and reachable only through the read-only ChoiceItems
		/// property, so it is never null.
		/// </summary>
		List<ChoiceItem> _arrChoiceItems;


		public string Prompt
		{
			get { return this._strPrompt; }
			set { this._strPrompt = value; }
		}
		
		public string CorrectAnswer
		{
			get { return _strCorrectAnswer; }
			set { _strCorrectAnswer = value; }
		}

		public string DefaultScore
		{
			get { return _strDefaultScore; }
			set { _strDefaultScore = value; }
		}

		public bool Shuffle
		{
			get { return _bolShuffle; }
			set { _bolShuffle = value; }
		}

        public List<ChoiceItem> ChoiceItems
        {
            get { return this._arrChoiceItems; }
        }
        
        public SingleChoice()
        {
            _arrChoiceItems = new List<ChoiceItem>();
        }

		public override string ToIMSXML()
		{
			return ToIMSAssessmentItem().ToXML();	
		}

        public override void LoadIMSXML(string xml)
        {
            // Expects the layout ToIMSAssessmentItem writes: a paragraph at Block[0], a choice
            // interaction at Block[1], and at least one response declaration with a correct value
            // and a mapping. If any of these is missing, an index or cast throws.
            IMS.AssessmentItem imsQuestion = new IMS.AssessmentItem();
            imsQuestion.LoadXML(xml);

            this.ID = imsQuestion.Identifier;
            this.Adaptive = imsQuestion.Adaptive;
            this.TimeDependent = imsQuestion.TimeDependent;
            this.Title = imsQuestion.Title;
            this.Prompt = ((IMS.ChoiceInteraction)imsQuestion.ItemBody.Block[1]).Prompt.Value;
            this.Content = ((IMS.P)imsQuestion.ItemBody.Block[0]).Value;
            this.Shuffle = ((IMS.ChoiceInteraction)imsQuestion.ItemBody.Block[1]).Shuffle;
            // Only the first value of the first correct response is taken, matching the single
            // cardinality written on export.
            this.CorrectAnswer = imsQuestion.ResponseDeclaration[0].CorrectResponse[0].Value[0].ValueText;
            if (imsQuestion.OutcomeDeclaration.Count > 0)
                this.DefaultScore = imsQuestion.OutcomeDeclaration[0].DefaultValue.Value[0].ValueText;
            // Score returns through float formatting, so "3" stays "3" while "3.0" comes back as
            // "3".
            this.Score = imsQuestion.ResponseDeclaration[0].Mapping[0].UpperBound.ToString();
            
            IMS.ChoiceInteraction imsChoice = (IMS.ChoiceInteraction)imsQuestion.ItemBody.Block[1];
            foreach (IMS.SimpleChoice imsSimpleChoice in imsChoice.SimpleChioce)
            {
                ChoiceItem newChoiceItem = new ChoiceItem();
                newChoiceItem.ID = imsSimpleChoice.Identifier;
                newChoiceItem.Content = imsSimpleChoice.Text;
                newChoiceItem.Fixed = imsSimpleChoice.Fixed;

                // Choices are appended, so loading twice into one instance doubles the list.
                this.ChoiceItems.Add(newChoiceItem);
            }
        }

		public override IMS.AssessmentItem ToIMSAssessmentItem()
		{
			IMS.AssessmentItem imsQuestion = new IMS.AssessmentItem();

			imsQuestion.Identifier = this.ID.ToString();
			imsQuestion.Title = this.Title;
			imsQuestion.Adaptive = this.Adaptive;
			imsQuestion.TimeDependent = this.TimeDependent;


            // Without a correct answer, no declaration, mapping or Score upper bound is written,
            // so Score is not carried in the XML at all.
            if (_strCorrectAnswer != null && _strCorrectAnswer != "")
            {

                IMS.ResponseDeclaration rdResponse = new IMS.ResponseDeclaration();
                rdResponse.Identifier = "Response";
                rdResponse.BaseType = IMS.BaseType.Identifier;
                rdResponse.Cardinality = IMS.Cardinality.Single;

                IMS.CorrectResponse crResponse = new IMS.CorrectResponse();
                crResponse.Value.Add(new IMS.Value(_strCorrectAnswer));
                rdResponse.CorrectResponse.Add(crResponse);


                IMS.Mapping rpMapping = new IMS.Mapping();
                rpMapping.LowerBound = 0;
                // Score is parsed with Convert.ToSingle; a null Score gives 0, and non-numeric
                // text throws.
                rpMapping.UpperBound = Convert.ToSingle(this.Score);
                // An empty or null DefaultScore gives 0; non-numeric text throws.
                rpMapping.DefaultValue = string.IsNullOrEmpty(this.DefaultScore) ? 0.0f : Convert.ToSingle(this.DefaultScore);
                // The correct answer maps to the full Score: with Score "4" and answer B, choosing
                // B earns 4, and any other choice gets the mapping's DefaultValue.
                IMS.MapEntry rpmMapEntry = new IMS.MapEntry(_strCorrectAnswer, Convert.ToSingle(this.Score));
                rpMapping.MapEntry.Add(rpmMapEntry);
                rdResponse.Mapping.Add(rpMapping);
                imsQuestion.ResponseDeclaration.Add(rdResponse);
            }


            // The Score outcome exists only when DefaultScore is non-empty; loading reads
            // OutcomeDeclaration[0] only when one is present.
            if (this.DefaultScore != null && this.DefaultScore != "")
            {
                IMS.OutcomeDeclaration odcScore = new IMS.OutcomeDeclaration();
                odcScore.Identifier = "Score";
                IMS.DefaultValue dvDefault = new IMS.DefaultValue();
                dvDefault.Value.Add(new IMS.Value(this.DefaultScore));
                odcScore.DefaultValue = dvDefault;
                imsQuestion.OutcomeDeclaration.Add(odcScore);
            }


			// The paragraph goes first because LoadIMSXML casts Block[0] to a paragraph and
			// Block[1] to the interaction.
			IMS.P imsP = new IMS.P(this.Content);
			imsQuestion.ItemBody.Block.Add(imsP);

			IMS.ChoiceInteraction imsChoiceInteraction = new IMS.ChoiceInteraction("Response", _bolShuffle, 1);
			imsChoiceInteraction.Prompt = new IMS.Prompt(_strPrompt);
			// Allows exactly one selection, matching the single cardinality of the declaration.
			imsChoiceInteraction.MaxChoice = 1;
			// Carries the question's shuffle setting into the interaction.
			imsChoiceInteraction.Shuffle = _bolShuffle;
			foreach (ChoiceItem ciItem in _arrChoiceItems)
			{
				imsChoiceInteraction.SimpleChioce.Add(new IMS.SimpleChoice(ciItem.ID, ciItem.Content));
			}

			imsQuestion.ItemBody.Block.Add(imsChoiceInteraction);

            imsQuestion.ResponseProcessing = new IMS.ResponseProcessing("SingleChoice", "");

			return imsQuestion;
		}
    }
}
