/*
 * Converts a composite choice question, made of one shared stem and a list of sub-questions, to
 * and from an IMS assessment item. LoadIMSXML reads body block 0 as the stem and each later block
 * as one sub-question, pairing body block i with response declaration i-1. It sums the mapping
 * upper bounds into Score. ToIMSAssessmentItem does the reverse: it splits Score evenly across
 * sub-questions and writes declarations and interactions in the same list order, so the pairing
 * holds when the item is read back. ToIMSXML just serializes that item.
 */
using System;
using System.Collections.Generic;
using IMS;

namespace QTM
{
    /// <summary>
    /// 组合型选择题
    /// </summary>
    public class CompositeChoice : Question
    {
        private string _strDefaultScore;
        private string _strScore;
        private ScoreType _scoreType;
        /// <summary>
        /// Copied onto every generated choice interaction; it is not read back by LoadIMSXML.
        /// </summary>
        private bool _Shuffle = false;


        /// <summary>
        /// Created once in the constructor and never replaced; SubChoices returns this same list,
        /// so callers add sub-questions through it, and LoadIMSXML appends to it without clearing.
        /// </summary>
        private System.Collections.Generic.List<SubChoice> _lstSubChoices;

        public CompositeChoice()
            : base()
        {
            this._lstSubChoices = new List<SubChoice>();
        }
        /// <summary>
        /// 每个填空空错误时的默认得分
        /// </summary>
        public string DefaultScore
        {
            get
            {
                return this._strDefaultScore;
            }
            set
            {
                this._strDefaultScore = value;
            }
        }
        /// <summary>
        /// 是否打乱选项
        /// </summary>
        public bool Shuffle
        {
            get
            {
                return _Shuffle;
            }
            set
            {
                _Shuffle = value;
            }
        }
        /// <summary>
        /// 最后分数的计算方式
        /// </summary>
        public ScoreType ScoreType
        {
            get
            {
                return this._scoreType;
            }
            set
            {
                this._scoreType = value;
            }
        }
        /// <summary>
        /// 小题集合
        /// </summary>
        public System.Collections.Generic.IList<SubChoice> SubChoices
        {
            get
            {
                return this._lstSubChoices;
            }
        }

        /// <summary>
        /// 从IMS XML 生成对象题目
        /// </summary>
        /// <param name="xml"></param>
        public override void LoadIMSXML(string xml)
        {
            AssessmentItem item = new AssessmentItem();
            item.LoadXML(xml);

            this.ID = item.Identifier;
            this.Adaptive = item.Adaptive;
            this.TimeDependent = item.TimeDependent;
            this.Title = item.Title;

            // The first body block must be a P; any other block type makes this cast throw.
            this.Content = ((P)item.ItemBody.Block[0]).Value;

            // DefaultScore comes from the first value of the first outcome declaration's default,
            // and stays unchanged if any of those levels is missing or empty.
            if (item.OutcomeDeclaration.Count > 0)
            {
                if (item.OutcomeDeclaration[0].DefaultValue != null)
                {
                    if (item.OutcomeDeclaration[0].DefaultValue.Value.Count > 0)
                        this.DefaultScore = item.OutcomeDeclaration[0].DefaultValue.Value[0].ValueText;
                }
            }

            float Score = 0;
            // Every block after the stem must be a ChoiceInteraction. Block i takes its answers
            // and score from response declaration i-1, matching the order ToIMSAssessmentItem
            // writes them.
            for (int i=1;i<item.ItemBody.Block.Count;i++)
            {
                ChoiceInteraction ci = (ChoiceInteraction)item.ItemBody.Block[i];
                SubChoice sc = new SubChoice();
                sc.ID = ci.ResponseIdentifier;
                // Only a max choice of exactly 1 reads as single; 0, which is what
                // ToIMSAssessmentItem writes for multiple, and any other value read as multiple.
                sc.ChoiceType = ci.MaxChoice == 1 ? "single" : "multiple";
                sc.Prompt = ci.Prompt.Value;
                foreach (SimpleChoice sip in ci.SimpleChioce)
                {
                    sc.ChoiceItems.Add(new ChoiceItem(sip.Identifier, sip.Text));
                }

                // Only the first correct response and the first mapping of each declaration are
                // read.
                foreach (Value vl in item.ResponseDeclaration[i-1].CorrectResponse[0].Value)
                {
                    sc.CorrectAnswer.Add(vl.ValueText);
                }

                // Score is the sum of per-sub-question upper bounds: for example, three
                // sub-questions bounded at 2 give Score "6".
                Score += item.ResponseDeclaration[i-1].Mapping[0].UpperBound;

                this._lstSubChoices.Add(sc);
            }

            this.Score = Score.ToString();
        }
        /// <summary>
        /// 转为IMS题目对象
        /// </summary>
        /// <returns></returns>
        public override AssessmentItem ToIMSAssessmentItem()
        {
            IMS.AssessmentItem item = new IMS.AssessmentItem();
            item.Identifier = this.ID.ToString();
            item.Title = this.Title;
            item.Adaptive = this.Adaptive;
            item.TimeDependent = this.TimeDependent;

            // Each sub-question gets an equal share of Score. With no sub-questions the float
            // division gives a non-finite value, and the check below then throws.
            float _BoundScore = Convert.ToSingle(this.Score) / this._lstSubChoices.Count;

            // The share must be a multiple of 0.5. Score 10 over 4 sub-questions gives 2.5, and 25
            // % 5 is 0, so it passes; over 3 it gives about 3.33 and throws.
            if ((_BoundScore * 10) % 5 != 0)
            {
                throw new System.Exception("此题共有" + this._lstSubChoices.Count.ToString() + "个小题平均每个小题的分值必须是0.5的倍数！");
                
            }

            for ( int i=0;i<this._lstSubChoices.Count;i++)
            {
                ResponseDeclaration responseDeclaration = new ResponseDeclaration();
                // Each declaration is named after its sub-item's ID, which the interaction below
                // binds to as well.
                responseDeclaration.Identifier = this._lstSubChoices[i].ID;
                // Any ChoiceType other than the exact text "single" is written as multiple.
                responseDeclaration.Cardinality = this._lstSubChoices[i].ChoiceType == "single" ? Cardinality.Single : Cardinality.Multiple;
                responseDeclaration.BaseType = BaseType.Identifier;

                CorrectResponse cr = new CorrectResponse();
                Mapping mp = new Mapping();
                mp.LowerBound = 0;
                mp.UpperBound = _BoundScore;
                // An empty or null DefaultScore gives 0; text that is not a number throws.
                mp.DefaultValue = string.IsNullOrEmpty(this.DefaultScore) ? 0.0f : Convert.ToSingle(this.DefaultScore);

                // Each correct answer becomes both a correct-response value and a map entry worth
                // the full share. The map key is trimmed, but the correct-response value is not.
                foreach (string s in this._lstSubChoices[i].CorrectAnswer)
                {
                    cr.Value.Add(new IMS.Value(s));
                    MapEntry me = new MapEntry(s.Trim(), _BoundScore);
                    mp.MapEntry.Add(me);

                }
                responseDeclaration.CorrectResponse.Add(cr);
                responseDeclaration.Mapping.Add(mp);
                item.ResponseDeclaration.Add(responseDeclaration);
            }
            // The outcome base type is found by parsing the ScoreType member's name as a BaseType
            // name, so a ScoreType with no same-named BaseType makes Enum.Parse throw.
            OutcomeDeclaration outCome = new OutcomeDeclaration("Score", Cardinality.Single, (BaseType)System.Enum.Parse(typeof(BaseType), this._scoreType.ToString()));
            DefaultValue dValue = new DefaultValue();
            // The default score text goes in as stored, without the numeric conversion used for
            // the mapping default.
            dValue.Value.Add(new IMS.Value("", BaseType.Float, this._strDefaultScore));
            outCome.DefaultValue = dValue;
            item.OutcomeDeclaration.Add(outCome);

            //生成题目部分 
            ItemBody ib = item.ItemBody;
            // The stem must be the first block, because LoadIMSXML casts block 0 to P.
            ib.Block.Add(new IMS.P(this.Content));
            for (int i = 0; i < this._lstSubChoices.Count; i++)
            {
                IMS.ChoiceInteraction ce = new ChoiceInteraction();
                ce.ID = this._lstSubChoices[i].ID;
                ce.ResponseIdentifier = this._lstSubChoices[i].ID;
                ce.Shuffle = this._Shuffle;
                ce.Prompt = new Prompt(this._lstSubChoices[i].Prompt);

                // Single is written as max choice 1 and multiple as 0.
                ce.MaxChoice = this._lstSubChoices[i].ChoiceType == "single" ? 1 : 0;
                for (int j = 0; j < this._lstSubChoices[i].ChoiceItems.Count; j++)
                {
                    ce.SimpleChioce.Add(new IMS.SimpleChoice(this._lstSubChoices[i].ChoiceItems[j].ID,
                        this._lstSubChoices[i].ChoiceItems[j].Content));
                }
                ib.Block.Add(ce);
            }

            // The scoring template is named "CompositeChoice" with an empty second argument.
            item.ResponseProcessing = new ResponseProcessing("CompositeChoice", "");
            return item;
        }

        public override string ToIMSXML()
        {
            return this.ToIMSAssessmentItem().ToXML();
        }
    }
}
