/*
 * Converts a fill-in-the-blank question to and from an IMS assessment item. Blanks are kept in a
 * Hashtable from each blank's variable name to its answer text, where one text can list several
 * accepted answers separated by "||". ToIMSAssessmentItem splits Score evenly over the blanks,
 * writes one response declaration per entry, loads the body from the stored Content XML and names
 * the scoring template from TextEntryType. LoadIMSXML reads the same parts back, summing mapping
 * upper bounds into Score. ToIMSXML serializes that item.
 */
using System;
using System.Collections;

namespace QTM
{
    /// <summary>
    /// 填空题
    /// </summary>
    public class TextEntry : Question
    {
        private string _defaultScore;
        /// <summary>
        /// A Hashtable does not keep insertion order, so response declarations may be written in
        /// any order.
        /// </summary>
        private Hashtable _correctAnswer;
        private TextEntryType _textEntryType;

        public string DefaultScore
        {
            get
            {
                return this._defaultScore;
            }
            set
            {
                this._defaultScore = value;
            }
        }
        /// <summary>
        /// 标准答案获取，添加
        /// Key：变量名
        /// vlaue ： 标准答案  (多个答案之间用||隔开)
        /// </summary>
        public Hashtable CorrectAnswer
        {
            get
            {
                return this._correctAnswer;
            }
            set
            {
                this._correctAnswer = value;
            }
        }
        /// <summary>
        /// 填空题评分类型
        /// </summary>
        public TextEntryType TextEntryType
        {
            get
            {
                return this._textEntryType;
            }
            set
            {
                this._textEntryType = value;
            }
        }

        public TextEntry()
            : base()
        {
            // The table must exist before LoadIMSXML adds to it.
            this._correctAnswer = new Hashtable();
        }

        /// <summary>
        /// 转为XML字符串
        /// </summary>
        /// <returns></returns>
        public override string ToIMSXML()
        {
            return this.ToIMSAssessmentItem ().ToXML ();
        }
        /// <summary>
        /// 从XML加载实体
        /// </summary>
        public override void LoadIMSXML (string xml)
        {
            IMS.AssessmentItem item = new IMS.AssessmentItem();
            item.LoadXML(xml);
            this.ID = item.Identifier;
            this.Adaptive = item.Adaptive;
            this.TimeDependent = item.TimeDependent;
            this.Title = item.Title;

            // Content holds the whole item body as XML; ToIMSAssessmentItem hands it back to
            // ItemBody.LoadXML.
            this.Content = item.ItemBody.ToXML();

            //填空项目
            float Score = 0;
            foreach (IMS.ResponseDeclaration rd in item.ResponseDeclaration)
            {
                // Only the first correct value is kept. Hashtable.Add throws on a key that is
                // already present, including when this method runs twice on the same object.
                this._correctAnswer.Add(rd.Identifier, rd.CorrectResponse[0].Value[0].ValueText);
                
                
                // For example, two blanks each bounded at 1.5 give Score "3".
                Score += rd.Mapping [0].UpperBound;
            }
            this.Score = Score.ToString ();
            //未回答默认分
            if (item.OutcomeDeclaration.Count > 0)
            {
                if (item.OutcomeDeclaration[0].DefaultValue != null)
                {
                    if (item.OutcomeDeclaration[0].DefaultValue.Value.Count > 0)
                     this.DefaultScore = item.OutcomeDeclaration[0].DefaultValue.Value[0].ValueText;
                }
            }//评分方式
            // With no response processing, TextEntryType is left unchanged. Any template other
            // than ObjectiveTextEntry reads as subjective.
            if (item.ResponseProcessing != null)
            {
                if (item.ResponseProcessing.Template == "ObjectiveTextEntry")
                    this.TextEntryType = TextEntryType.ObjectiveTextEntry;
                else
                    this.TextEntryType = TextEntryType.SubjectiveTextEntry;
            }
        }

        /// <summary>
        /// 生成为IMS Assessment Item
        /// </summary>
        /// <returns></returns>
        public override IMS.AssessmentItem ToIMSAssessmentItem()
        {
            IMS.AssessmentItem item = new IMS.AssessmentItem();
            item.Identifier = this.ID.ToString();
            item.Title = this.Title;
            item.Adaptive = this.Adaptive;
            item.TimeDependent = this.TimeDependent;
  

            // Score 3 over 2 blanks gives 1.5, and 15 % 5 is 0, so it passes. Score 2 over 3
            // blanks gives about 0.67 and throws. With no blanks the share is non-finite and the
            // check also throws.
            float _BoundScore = Convert.ToSingle (this.Score) / this._correctAnswer.Count;

            if ((_BoundScore * 10) % 5 != 0)
            {
                throw new System.Exception ("此题有"+this._correctAnswer.Count.ToString()+"个填空，平均每个填空的分值必须是0.5的倍数！");
                
            }
            //填空项目
            foreach (DictionaryEntry de in this._correctAnswer)
            {
                IMS.ResponseDeclaration rd = new IMS.ResponseDeclaration();
                rd.Identifier = de.Key.ToString();
                rd.BaseType = IMS.BaseType.Identifier;
                rd.Cardinality = IMS.Cardinality.Single;
                IMS.CorrectResponse cr = new IMS.CorrectResponse();
                // The correct response keeps the whole answer text, separators included, while the
                // map entries below get each alternative on its own.
                cr.Value.Add(new IMS.Value(de.Value.ToString()));
                IMS.Mapping mp = new IMS.Mapping();
                mp.LowerBound = 0.0f;
                mp.UpperBound = _BoundScore;
                mp.DefaultValue = string.IsNullOrEmpty(this.DefaultScore) ? 0.0f : Convert.ToSingle(this.DefaultScore);
                // Splits on the literal "||": "a || b" gives "a " and " b", which are trimmed into
                // two entries each worth the full share.
                System.Text.RegularExpressions.Regex rex = new System.Text.RegularExpressions.Regex (@"\|\|");
                string[] r = rex.Split(de.Value.ToString());
                foreach (string s in r)
                {
                    IMS.MapEntry me = new IMS.MapEntry(s.Trim(), _BoundScore);
                    mp.MapEntry.Add(me);

                }
                rd.CorrectResponse.Add(cr);
                rd.Mapping.Add(mp);
                item.ResponseDeclaration.Add(rd);

            }

            //未回答默认分
            if (this._defaultScore != null && this._defaultScore !="")
            {
                // The outcome declaration is written only when a default score is set, and its
                // value is the raw text. LoadIMSXML reads that same value back into DefaultScore.
                IMS.OutcomeDeclaration rod = new IMS.OutcomeDeclaration();
                rod.Identifier = "Score";
                IMS.DefaultValue dv = new IMS.DefaultValue();
                dv.Value.Add(new IMS.Value(this._defaultScore));
                rod.DefaultValue = dv;
                item.OutcomeDeclaration.Add(rod);

            }

            //题面
            IMS.ItemBody ib = new IMS.ItemBody();
            // Content must be item-body XML, such as the text LoadIMSXML stored.
            ib.LoadXML(this.Content);
            item.ItemBody = ib;

            //评分方式

            if (this._textEntryType == QTM.TextEntryType.ObjectiveTextEntry)
            {
                item.ResponseProcessing = new IMS.ResponseProcessing("ObjectiveTextEntry", "");

            }
            else
            {
                // Every type other than ObjectiveTextEntry is written with the subjective
                // template.
                item.ResponseProcessing = new IMS.ResponseProcessing("SubjectiveTextEntry", "");

            }

            return item;

        }
    }
}
