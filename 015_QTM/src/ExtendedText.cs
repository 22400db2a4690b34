/*
 * Represents a free-text answer question, optionally with a file upload, and converts it to and
 * from an IMS AssessmentItem. ToIMSAssessmentItem writes one string response scored by a mapping,
 * then a body whose blocks are a paragraph, the text interaction and, when uploads are on, an
 * upload interaction. LoadIMSXML reads these back by block position, so both methods must keep the
 * same order.
 */
using System;
using IMS;

namespace QTM
{
    public class ExtendedText : Question
    {
        /// <summary>
        /// Expected answer length passed to the text interaction; the two-argument constructor
        /// starts it at -1, while the parameterless one leaves the default 0.
        /// </summary>
        private int _maxLength;
        private bool _isUpload;
        /// <summary>
        /// Has no public setter; it is filled only by LoadIMSXML and written out as the upload
        /// prompt when it is non-empty.
        /// </summary>
        private string _uploadPrompt;
        private string _referencedAnswer;



        public ExtendedText()
            : base()
        {

        }

        public ExtendedText(string ID, string Title)
        {
            this.ID = ID;
            this.Title = Title;
            _maxLength = -1;
        }

        #region LEARNING PROPERTIES
        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

        public bool IsUpload
        {
            get { return _isUpload; }
            set { _isUpload = value; }
        }

        public string ReferencedAnswer
        {
            get { return _referencedAnswer; }
            set { _referencedAnswer = value; }
        }
        #endregion

        #region 方法
        public override AssessmentItem ToIMSAssessmentItem()
        {
            AssessmentItem item = new AssessmentItem();

            //设置XML文档基本信息
            item.Identifier = this.ID;
            item.Title = this.Title;
            item.Adaptive = this.Adaptive;
            item.TimeDependent = this.TimeDependent;

            //设置response
            ResponseDeclaration Response = new ResponseDeclaration();
            Response.Identifier = "Response";
            Response.BaseType = BaseType.String;
            Response.Cardinality = Cardinality.Single;
            CorrectResponse CorrectAnswer = new CorrectResponse();
            CorrectAnswer.Value.Add(new Value(_referencedAnswer));
            Response.CorrectResponse.Add(CorrectAnswer);
            // The single map entry keys on the empty string and carries the full score, with
            // bounds 0 to Score; for Score "10" the mapping is lower 0, upper 10, default 0.
            Mapping m = new Mapping();
            m.LowerBound = 0;
            m.UpperBound = Convert.ToSingle(this.Score);
            m.DefaultValue = 0;
            m.MapEntry.Add(new MapEntry("", Convert.ToSingle(this.Score)));
            Response.Mapping.Add(m);
            item.ResponseDeclaration.Add(Response);

            //设置分值
            OutcomeDeclaration Outcome = new OutcomeDeclaration("Score", Cardinality.Single, BaseType.Float);
            DefaultValue df = new DefaultValue();
            df.Value.Add(new Value("0"));
            Outcome.DefaultValue = df;
            item.OutcomeDeclaration.Add(Outcome);

            //设置题目
            ItemBody itemBody = item.ItemBody;
            // Block 0 is the question text and block 1 the editor; LoadIMSXML casts these exact
            // positions, so any new block must go after them.
            itemBody.Block.Add(new P(this.Content));

            ExtendedTextInteraction Editor = new ExtendedTextInteraction();
            Editor.ResponseIdentifier = "Response";
            Editor.ExpectedLength = this._maxLength;

            itemBody.Block.Add(Editor);

            if (this._isUpload)
            {
                UploadInteraction Upload = new UploadInteraction();
                Upload.ResponseIdentifier = "Response_Upload";
                if (this._uploadPrompt != "" && this._uploadPrompt != null)
                {
                    Prompt Upload_Prompt = new Prompt(this._uploadPrompt);
                    Upload.Prompt = Upload_Prompt;
                }
                itemBody.Block.Add(Upload);
            }

            item.ResponseProcessing = new ResponseProcessing("ExtendedText", "");

            return item;
        }

        public override string ToIMSXML()
        {
            return ToIMSAssessmentItem().ToXML();
        }

        public override void LoadIMSXML(string xml)
        {
            AssessmentItem item = new AssessmentItem();
            item.LoadXML(xml);

            //设置基本信息
            this.ID = item.Identifier;
            this.Adaptive = item.Adaptive;
            this.TimeDependent = item.TimeDependent;
            this.Title = item.Title;
            // Setting Score runs Validate_Score, so a value that does not fit the current
            // ScoreType raises ScoreFormatException here.
            this.Score = item.ResponseDeclaration[0].Mapping[0].UpperBound.ToString();
            this.ReferencedAnswer = item.ResponseDeclaration[0].CorrectResponse[0].Value[0].ValueText;
            this.Content = ((P)item.ItemBody.Block[0]).Value;
            this.MaxLength = ((ExtendedTextInteraction)item.ItemBody.Block[1]).ExpectedLength;

            // A third block is taken to be the upload interaction; with only two blocks the upload
            // fields keep whatever values they already had.
            if (item.ItemBody.Block.Count == 3)
            {
                this._isUpload = true;
                UploadInteraction upload = (UploadInteraction)item.ItemBody.Block[2];
                if (upload.Prompt!=null)
                {
                    this._uploadPrompt = upload.Prompt.Value;
                }
                
            }

        }

        #endregion


    }
}
