/*
 * Scores an answer sheet against a test paper, both given as IMS assessment XML strings, and
 * writes each item's score back into the answer sheet. Judge loads both documents and walks every
 * assessmentSection of the paper. For each item it finds the matching itemResult by identifier.
 * Subjective items add the Response outcome already in the sheet to the subjective total.
 * Objective items go through judgeItem and judgeResponse, which read the declarations and mappings
 * in the paper. A section's objective sum may then be replaced through its judgement rule, and the
 * grand total is written as the test session's Score. TestPaperXML must be set before Judge, and
 * the read-only results are filled only by it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace OpenTestPaper
{
    /// <summary>
    /// AutoJudge 自动判卷。按试卷（IMS assessmentTest）给答卷（IMS assessmentResult）中的客观题判分，
    /// 把每题得分写回答卷；主观题取答卷中教师批阅给出的得分。
    /// </summary>
    public class AutoJudge
    {
        // 分段给分规则的命名空间
        private const string _ruleNamespace = "www.brimero.com.cn";

        // 试卷
        private string _testPaperXml;
        public string TestPaperXML
        {
            get { return _testPaperXml; }
            set { _testPaperXml = value; }
        }

        // 待判的答卷
        private string _inputTestResultXml;
        public string InputTestResultXML
        {
            get { return _inputTestResultXml; }
            set { _inputTestResultXml = value; }
        }

        // 判分后的答卷
        private string _outputTestResultXml;
        /// <summary>
        /// Null until Judge has run once; each call replaces it with the whole answer document,
        /// including every outcome Judge added.
        /// </summary>
        public string OutputTestResultXML
        {
            get { return _outputTestResultXml; }
        }

        // 客观题得分
        private float _objectiveTotalScore;
        public float ObjectiveTotalScore
        {
            get { return _objectiveTotalScore; }
        }

        // 主观题得分
        private float _subjectiveTotalScore;
        public float SubjectiveTotalScore
        {
            get { return _subjectiveTotalScore; }
        }

        // 总分
        public float TotalScore
        {
            get { return _objectiveTotalScore + _subjectiveTotalScore; }
        }

        /// <summary>
        /// 判分。每部分的客观题得分按该部分的分段规则（有时）折算，总分写入答卷的测验得分。
        /// </summary>
        public void Judge()
        {
            XmlDocument paper = new XmlDocument();
            XmlDocument result = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by either document are not
            // fetched during loading.
            paper.XmlResolver = null;
            result.XmlResolver = null;
            paper.LoadXml(_testPaperXml);
            // 没有答卷时，全部按未答判分
            result.LoadXml(string.IsNullOrEmpty(_inputTestResultXml) ? "<assessmentResult />" : _inputTestResultXml);

            // The manager is built on the paper's name table because it is only used for queries
            // on the paper; the prefix lets the rule element in the rule namespace be selected.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(paper.NameTable);
            nsmgr.AddNamespace("brimero", _ruleNamespace);
            // Totals are reset so that calling Judge again does not add to the previous run.
            _objectiveTotalScore = 0;
            _subjectiveTotalScore = 0;
            // Sections are found at any depth in document order, but only their direct
            // assessmentItem children are scored.
            foreach (XmlNode section in paper.SelectNodes("//assessmentSection"))
            {
                float sectionScore = 0;
                int correctCount = 0;
                foreach (XmlNode item in section.SelectNodes("assessmentItem"))
                {
                    // Null when the sheet has no itemResult with this identifier, which judgeItem
                    // treats as unanswered.
                    XmlElement itemSession = findItemSession(result, getAttribute(item, "identifier"));
                    // Subjective items count toward neither the section score nor correctCount, so
                    // a section rule sees only objective results.
                    if (isSubjective(item))
                    {
                        _subjectiveTotalScore += getOutcome(itemSession, "Response");
                        continue;
                    }
                    bool correct;
                    // judgeItem also writes the per-item outcomes into the answer document as a
                    // side effect.
                    sectionScore += judgeItem(item, itemSession, out correct);
                    if (correct)
                        correctCount++;
                }

                XmlNode ruleNode = section.SelectSingleNode("brimero:judgementRule", nsmgr);
                // Without a rule element, or with a rule holding no items, the raw sum stands. For
                // example, three objective items worth 2 each with two fully right give
                // sectionScore 4 and correctCount 2, which GetScore receives.
                if (ruleNode != null)
                {
                    IMS.JudgementRule rule = new IMS.JudgementRule();
                    rule.LoadXML(ruleNode.OuterXml);
                    if (rule.JudgementItem.Count > 0)
                        sectionScore = QTM.JudgementRule.GetScore(rule, sectionScore, correctCount);
                }
                _objectiveTotalScore += sectionScore;
            }

            // For an empty sheet such as "<assessmentResult />", the testResult and testSession
            // elements are created here so the Score outcome has a parent.
            XmlElement testSession = getElement(getElement(result.DocumentElement, "testResult"), "testSession");
            setOutcome(testSession, "Score", TotalScore);
            _outputTestResultXml = result.OuterXml;
        }

        /// <summary>
        /// 是否主观题（与 UserControl_TestPaper 判断试卷有无主观题的规则相同）
        /// </summary>
        private static bool isSubjective(XmlNode item)
        {
            // An extendedTextInteraction anywhere in the item is enough. Otherwise only the
            // SubjectiveTextEntry template counts; a missing responseProcessing gives "" and so
            // objective.
            return item.SelectSingleNode(".//extendedTextInteraction") != null
                || getAttribute(item.SelectSingleNode("responseProcessing"), "template") == "SubjectiveTextEntry";
        }

        /// <summary>
        /// 客观题判分：单选、判断和填空的每个空按答案表给分，多选和组合题中的多选小题须选中全部正确选项；
        /// 未答的题得该题的默认分。
        /// </summary>
        private static float judgeItem(XmlNode item, XmlElement itemSession, out bool correct)
        {
            // An unanswered item gets the paper's default Score value, or 0 when none is declared.
            // It is never correct and no outcome is written for it.
            correct = false;
            if (itemSession == null)
                return toSingle(getText(item.SelectSingleNode("outcomeDeclaration[@identifier='Score']/defaultValue/value")));

            string template = getAttribute(item.SelectSingleNode("responseProcessing"), "template");
            // In a composite item, the i-th responseDeclaration is paired by position with the
            // i-th choiceInteraction in the item body.
            bool composite = template == "CompositeChoice";
            XmlNodeList declarations = item.SelectNodes("responseDeclaration");
            XmlNodeList choices = item.SelectNodes("itemBody//choiceInteraction");
            float score = 0;
            float fullScore = 0;
            for (int i = 0; i < declarations.Count; i++)
            {
                XmlNode mapping = declarations[i].SelectSingleNode("mapping");
                // A declaration without a mapping adds to neither score nor fullScore.
                if (mapping == null)
                    continue;
                // 组合题第 i 个小题的答案记在第 i 个选择题的标识下
                bool subChoice = composite && i < choices.Count;
                string responseId = subChoice ? getAttribute(choices[i], "responseIdentifier") : getAttribute(declarations[i], "identifier");
                string maxChoices = subChoice ? getAttribute(choices[i], "maxChoices") : "";
                // A sub-choice is multiple unless maxChoices is missing or "1", so "0" or "3" both
                // count as multiple. Declarations beyond the number of choices fall back to their
                // own identifier and single-answer scoring, because the template is not
                // MultipleChoice.
                bool multiple = subChoice ? maxChoices != "" && maxChoices != "1" : template == "MultipleChoice";

                float value = judgeResponse(declarations[i], mapping, getResponse(itemSession, responseId), multiple);
                // Composite items record each sub-answer's score under its own response
                // identifier; other items get only the summed Response outcome below.
                if (composite)
                    setOutcome(itemSession, responseId, value);
                score += value;
                fullScore += toSingle(getAttribute(mapping, "upperBound"));
            }
            if (!composite)
                setOutcome(itemSession, "Response", score);
            // Full marks need a positive upper-bound sum. For two blanks with upperBound 1 each
            // and one right, score is 1 and fullScore 2, so the item is not correct.
            correct = fullScore > 0 && score >= fullScore;
            return score;
        }

        private static float judgeResponse(XmlNode declaration, XmlNode mapping, List<string> response, bool multiple)
        {
            if (multiple)
            {
                XmlNodeList correctValues = declaration.SelectNodes("correctResponse/value");
                // The sets must match exactly. If the correct values are A and C, then A,C earns
                // upperBound, while A alone or A,B earns defaultValue; an empty response earns
                // defaultValue too.
                bool same = response.Count > 0 && response.Count == correctValues.Count;
                foreach (XmlNode value in correctValues)
                {
                    if (!response.Contains(value.InnerText.Trim()))
                        same = false;
                }
                return same ? toSingle(getAttribute(mapping, "upperBound")) : toSingle(getAttribute(mapping, "defaultValue"));
            }
            // For single answers only the first response value is used, compared with each trimmed
            // mapKey by exact text. The first matching entry wins, and no match gives
            // defaultValue.
            if (response.Count > 0)
            {
                foreach (XmlNode entry in mapping.SelectNodes("mapEntry"))
                {
                    if (getAttribute(entry, "mapKey").Trim() == response[0])
                        return toSingle(getAttribute(entry, "mappedValue"));
                }
            }
            return toSingle(getAttribute(mapping, "defaultValue"));
        }

        /// <summary>
        /// 答卷中某题的作答记录，未答时为 null
        /// </summary>
        private static XmlElement findItemSession(XmlDocument result, string identifier)
        {
            // The whole sheet is searched and the first itemResult with the identifier is used. If
            // that itemResult has no itemSession, getElement adds an empty one, so the item is
            // scored with no responses.
            foreach (XmlElement itemResult in result.GetElementsByTagName("itemResult"))
            {
                if (itemResult.GetAttribute("identifier") == identifier)
                    return getElement(itemResult, "itemSession");
            }
            return null;
        }

        /// <summary>
        /// 某个作答变量的各个非空值
        /// </summary>
        private static List<string> getResponse(XmlElement itemSession, string identifier)
        {
            // Values of every responseVariable with the identifier are merged, trimmed, stripped
            // of blanks and de-duplicated in first-seen order, so a repeated choice cannot make
            // the count in judgeResponse match.
            List<string> values = new List<string>();
            foreach (XmlElement variable in itemSession.SelectNodes("responseVariable"))
            {
                if (variable.GetAttribute("identifier") != identifier)
                    continue;
                foreach (XmlNode value in variable.SelectNodes("value"))
                {
                    string text = value.InnerText.Trim();
                    if (text != "" && !values.Contains(text))
                        values.Add(text);
                }
            }
            return values;
        }

        private static float getOutcome(XmlElement itemSession, string identifier)
        {
            if (itemSession == null)
                return 0;
            // The first matching outcomeVariable's first value is read; a missing session,
            // variable or value gives 0.
            foreach (XmlElement variable in itemSession.SelectNodes("outcomeVariable"))
            {
                if (variable.GetAttribute("identifier") == identifier)
                    return toSingle(getText(variable.SelectSingleNode("value")));
            }
            return 0;
        }

        private static void setOutcome(XmlElement parent, string identifier, float score)
        {
            XmlElement outcome = null;
            // The loop does not stop at a match, so if several variables share the identifier, the
            // last one is reused.
            foreach (XmlElement variable in parent.SelectNodes("outcomeVariable"))
            {
                if (variable.GetAttribute("identifier") == identifier)
                    outcome = variable;
            }
            if (outcome == null)
            {
                outcome = parent.OwnerDocument.CreateElement("outcomeVariable");
                outcome.SetAttribute("identifier", identifier);
                parent.AppendChild(outcome);
            }
            // Old children are removed so the variable ends up with exactly one value element.
            while (outcome.HasChildNodes)
                outcome.RemoveChild(outcome.FirstChild);
            outcome.AppendChild(parent.OwnerDocument.CreateElement("value")).InnerText = score.ToString();
        }

        /// <summary>
        /// 子元素，没有时添加
        /// </summary>
        private static XmlElement getElement(XmlElement parent, string name)
        {
            // The indexer returns the first child element with this name. A new element is
            // appended after the existing children.
            XmlElement element = parent[name];
            if (element == null)
                element = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
            return element;
        }

        private static string getAttribute(XmlNode node, string name)
        {
            // A non-null node is cast to XmlElement, so callers pass only element nodes.
            return node == null ? "" : ((XmlElement)node).GetAttribute(name);
        }

        private static string getText(XmlNode node)
        {
            return node == null ? "" : node.InnerText.Trim();
        }

        private static float toSingle(string value)
        {
            // Only an empty string maps to 0; other text goes through Convert.ToSingle, which
            // throws a FormatException on non-numeric text.
            return value == "" ? 0 : Convert.ToSingle(value);
        }
    }
}
