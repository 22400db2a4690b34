/*
 * Static helpers for segmented scoring rules: display names and a list-control item list for the
 * rule types, parsing and formatting of "min-max:score" segments, and lookup of the score a result
 * earns under a rule.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using IMS;

namespace QTM
{
    public class JudgementRule
    {
        public static string GetJudgementTypeName(JudgementType judgementType)
        {
            switch (judgementType)
            {
                case JudgementType.Quantity: return "按数量分段给分";
                case JudgementType.Score: return "按分数分段给分";
                default: return "";
            }
        }

        public static List<ListItem> GetJudgementRuleTypeList()
        {
            List<ListItem> judgementTypeList = new List<ListItem>();
            foreach (JudgementType judgementType in System.Enum.GetValues(typeof(JudgementType)))
            {
                // Item text is the type's name, or empty for an unnamed value; item value is the
                // enum's integer as a string.
                ListItem item = new ListItem(GetJudgementTypeName(judgementType), Convert.ToInt32(judgementType).ToString());
                judgementTypeList.Add(item);
            }
            return judgementTypeList;
        }

        /// <summary>
        /// Example "60-79:5": dash at 2, colon at 5, so min "60", max "79", score "5"; a missing
        /// "-" or ":" makes IndexOf return -1 and Substring throw.
        /// </summary>
        public static JudgementItem parseToJudgementItem(string value)
        {
            int dashIndex = value.IndexOf("-");
            int colonIndex = value.IndexOf(":");
            int min = Convert.ToInt32(value.Substring(0, dashIndex));
            int max = Convert.ToInt32(value.Substring(dashIndex + 1, colonIndex - dashIndex - 1));
            float score = Convert.ToSingle(value.Substring(colonIndex + 1, value.Length - colonIndex - 1));

            return new JudgementItem(min, max, score);
        }

        public static string ToJudgementItemString(JudgementItem judgementItem)
        {
            return judgementItem.Min.ToString() + "-" + judgementItem.Max + ":" + judgementItem.Score;
        }

        public static float GetScore(IMS.JudgementRule judgementRule, float score, int sectionCorrectQuestionCount)
        {
            float finalScore = 0;
            // A Quantity rule matches on the number of correct answers in the section; every other rule
            // matches on the raw score.
            float comparedValue = judgementRule.JudgementType == JudgementType.Quantity ? Convert.ToSingle(sectionCorrectQuestionCount) : score;
            // Segments are tried in list order with inclusive bounds and the first match wins; if
            // none matches the result is 0. With segments 0-5:2 and 6-10:4 and 7 correct answers,
            // a Quantity rule gives 4.
            foreach (JudgementItem judgementItem in judgementRule.JudgementItem)
            {
                if (comparedValue >= judgementItem.Min && comparedValue <= judgementItem.Max)
                {
                    finalScore = judgementItem.Score;
                    break;
                }
            }

            return finalScore;
        }
    }
}
