/*
 * Exercises the QTM test-paper model and its IMS classes in memory, without the site. BuildPaper
 * assembles one paper whose single section holds six questions of different types. The tests write
 * that paper to IMS XML with ToIMSXML and read it back with LoadIMSXML, parseQuestion or the IMS
 * classes' LoadXML, then compare fields after the round trip. Answer fills one QuestionAnswer and
 * files it in a TestPaperAnswer under the question's id, so each item result can later be found in
 * the answer's XML by XPath. Other tests check the section rule's bands through
 * JudgementRule.GetScore, and the exceptions raised by the score setter and by composite
 * serialisation.
 */
using System;
using System.Xml;
using QTM;
using QTM.Exception;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Needs no site fixture, because every test builds its objects in memory.
    /// </summary>
    public class TestPaperTests
    {
        // One section with a question of each type that QTM holds; 3 to 6 right answers give 30.
        private static TestPaper BuildPaper()
        {
            TestPaper paper = new TestPaper("paper-1", "期中测验");
            // MaxTime 90 is what the round-trip test finds in the test's TimeLimits, and
            // MasteryValue 60 becomes the masteryValue attribute of the answer's score.
            paper.MaxScore = 100;
            paper.MasteryValue = 60;
            paper.MinTime = 10;
            paper.MaxTime = 90;
            TestPaperSection section = new TestPaperSection { ID = "s1", Title = "第一部分", Prompt = "请作答" };
            section.JudgementRuleType = (int)IMS.JudgementType.Quantity;
            // The rule is written as from-to:score bands separated by semicolons; with the
            // Quantity type, the band is chosen by a count.
            section.JudgementRuleContent = "0-2:0;3-6:30";

            // Scores are set as text; the setter checks that text against the question's
            // ScoreType, as the format test shows.
            SingleChoice single = new SingleChoice { ID = "q1", Content = "一加一", Prompt = "选一项", Score = "5", DefaultScore = "0", CorrectAnswer = "B" };
            single.ChoiceItems.Add(new ChoiceItem("A", "1"));
            single.ChoiceItems.Add(new ChoiceItem("B", "2"));
            MultipelChoice multiple = new MultipelChoice { ID = "q2", Content = "偶数", Prompt = "选多项", Score = "5", DefaultScore = "0" };
            multiple.ChoiceItems.Add(new ChoiceItem("A", "2"));
            multiple.ChoiceItems.Add(new ChoiceItem("B", "3"));
            multiple.ChoiceItems.Add(new ChoiceItem("C", "4"));
            // The right answers are added only after the items they name exist.
            multiple.CorrectAnswer.Add("A");
            multiple.CorrectAnswer.Add("C");
            // Its answer "1" is what the shuffle test reads back as a SingleChoice's answer.
            Judgement judgement = new Judgement { ID = "q3", Content = "地球是圆的", Prompt = "判断", Score = "2", DefaultScore = "0", CorrectAnswer = "1" };
            TextEntry textEntry = new TextEntry { ID = "q4", Score = "4", DefaultScore = "0", TextEntryType = TextEntryType.ObjectiveTextEntry };
            // The content is item-body markup whose interaction is named Response_1, and the right
            // answer below is keyed by that same identifier; the whole string 北京||Beijing reads
            // back unchanged.
            textEntry.Content = "<itemBody><p>中国的首都是</p><textEntryInteraction responseIdentifier=\"Response_1\" /></itemBody>";
            textEntry.CorrectAnswer.Add("Response_1", "北京||Beijing");
            // The one question counted as subjective; it has a reference answer and a length limit
            // and no default score.
            ExtendedText extendedText = new ExtendedText("q5", "论述") { Content = "谈谈学习", Score = "10", ReferencedAnswer = "略", MaxLength = 500 };
            CompositeChoice composite = new CompositeChoice { ID = "q6", Content = "阅读短文", Score = "10", DefaultScore = "0" };
            foreach (string id in new[] { "q6-1", "q6-2" })
            {
                // q6-1 is single and q6-2 multiple, which the cardinality test finds again as
                // maxChoices; the score 10 splits into two parts of 5.
                SubChoice sub = new SubChoice { ID = id, Prompt = "小题" + id, ChoiceType = id == "q6-1" ? "single" : "multiple" };
                sub.ChoiceItems.Add(new ChoiceItem("A", "甲"));
                sub.ChoiceItems.Add(new ChoiceItem("B", "乙"));
                sub.CorrectAnswer.Add("A");
                composite.SubChoices.Add(sub);
            }
            section.Question.AddRange(new Question[] { single, multiple, judgement, textEntry, extendedText, composite });
            foreach (Question question in section.Question)
                question.Title = "试题" + question.ID;
            paper.TestPaperSection.Add(section);
            return paper;
        }

        /// <summary>
        /// The paper answer's SubmitTime is copied onto each question answer, so it must be set
        /// before the first call; the id both names the answer and keys it in QuestionAnswer.
        /// </summary>
        private static void Answer(TestPaperAnswer paperAnswer, QuestionAnswer answer, string id, float score, QuestionAnswerStatus status)
        {
            answer.ID = id;
            answer.Score = score;
            answer.Status = status;
            answer.SubmitTime = paperAnswer.SubmitTime;
            paperAnswer.QuestionAnswer.Add(id, answer);
        }

        [Fact]
        public void TestPaper_WithAQuestionOfEachType_IsAnsweredAndScoredByItsSectionRule()
        {
            TestPaper paper = new TestPaper();
            // Counts are taken from the read-back section, so they test what the XML carries
            // rather than the built objects.
            paper.LoadIMSXML(BuildPaper().ToIMSXML());
            TestPaperSection section = paper.TestPaperSection[0];
            Assert.Equal(5, section.ObjectiveQuestionCount);
            Assert.Equal(1, section.SubjectiveQuestionCount);

            TestPaperAnswer paperAnswer = new TestPaperAnswer("answer-1") { MasteryValue = paper.MasteryValue, SubmitTime = new DateTime(2024, 5, 6, 7, 8, 9) };
            // Each status maps to a pair in the table below: StudentSubmited gives
            // final/completed, StudentResponding initial/incomplete, Initial
            // unknown/not_attempted, TeacherSubmeted pendingfinal/completed, and TeacherMarking
            // final/completed.
            Answer(paperAnswer, new SingleChoiceAnswer { Value = "B" }, "q1", 5, QuestionAnswerStatus.StudentSubmited);
            MultipelChoiceAnswer multiple = new MultipelChoiceAnswer();
            multiple.Value.Add("A");
            // Only A of the right pair A and C is chosen, and the answer is scored 0.
            Answer(paperAnswer, multiple, "q2", 0, QuestionAnswerStatus.StudentResponding);
            Answer(paperAnswer, new JudgementAnswer { Value = "1" }, "q3", 2, QuestionAnswerStatus.StudentSubmited);
            TextEntryAnswer textEntry = new TextEntryAnswer();
            textEntry.Value.Add("北京");
            Answer(paperAnswer, textEntry, "q4", 4, QuestionAnswerStatus.Initial);
            Answer(paperAnswer, new ExtendedTextAnswer { Value = "认真" }, "q5", 8, QuestionAnswerStatus.TeacherSubmeted);
            CompositeChoiceAnswer composite = new CompositeChoiceAnswer();
            // Only the first sub-question is answered, and the composite is scored 5.
            composite.SubChoiceAnswer.Add("q6-1", new SubChoiceAnswer("q6-1", "A"));
            Answer(paperAnswer, composite, "q6", 5, QuestionAnswerStatus.TeacherMarking);

            // four right answers fall in the band 3-6 of the section's rule
            paperAnswer.Score = QTM.JudgementRule.GetScore(section.ToIMSAssessmentSection().JudgementRule, 24, 4);

            // The total of 24 passed to GetScore above is the sum of the six scores, 5+0+2+4+8+5.
            // Under the Quantity rule the count of 4 decides, so the XML carries 30.
            XmlDocument result = new XmlDocument();
            result.LoadXml(paperAnswer.ToIMSXML());
            // The paper's score is the Score outcome variable of the test session, with the
            // paper's mastery value as an attribute.
            XmlNode score = result.SelectSingleNode("assessmentResult/testResult/testSession/outcomeVariable[@identifier='Score']");
            Assert.Equal("30", score.InnerText);
            Assert.Equal("60", score.Attributes["masteryValue"].Value);
            string[,] expected = { { "q1", "final", "completed" }, { "q2", "initial", "incomplete" }, { "q3", "final", "completed" },
                { "q4", "unknown", "not_attempted" }, { "q5", "pendingfinal", "completed" }, { "q6", "final", "completed" } };
            for (int i = 0; i < 6; i++)
            {
                // Each item result is found by its identifier, so the order in which items are
                // written doesn't matter.
                XmlNode session = result.SelectSingleNode("//itemResult[@identifier='" + expected[i, 0] + "']/itemSession");
                Assert.Equal(expected[i, 1], session.Attributes["sessionStatus"].Value);
                Assert.Equal(expected[i, 2], session.Attributes["completionStatus"].Value);
            }
            Assert.Equal("B", result.SelectSingleNode("//itemResult[@identifier='q1']//responseVariable/value").InnerText);
            // q5's teacher score of 8 appears as the outcome value of its item result.
            Assert.Equal("8", result.SelectSingleNode("//itemResult[@identifier='q5']//outcomeVariable/value").InnerText);
        }

        [Fact]
        public void SectionRule_MatchesTheCountOrTheScoreInInclusiveBands_AndGivesZeroOutsideThem()
        {
            TestPaperSection section = new TestPaperSection { JudgementRuleContent = "0-2:0;3-6:30" };
            // With JudgementRuleType left at its default, the count picks the band and the total
            // is ignored.
            IMS.JudgementRule byCount = section.ToIMSAssessmentSection().JudgementRule;
            Assert.Equal(30, QTM.JudgementRule.GetScore(byCount, 100, 3));
            Assert.Equal(30, QTM.JudgementRule.GetScore(byCount, 0, 6));
            // 100 with a count of 3 and 0 with a count of 6 both give 30, so the band 3-6 includes
            // both ends; a count of 7 falls outside every band and gives 0.
            Assert.Equal(0, QTM.JudgementRule.GetScore(byCount, 50, 7));

            section.JudgementRuleType = (int)IMS.JudgementType.Score;
            section.JudgementRuleContent = "0-59:0;60-100:10";
            IMS.JudgementRule byScore = section.ToIMSAssessmentSection().JudgementRule;
            Assert.Equal(10, QTM.JudgementRule.GetScore(byScore, 60, 0));
            // With the Score type the total decides: 60 falls in 60-100 and gives 10, while 59.5
            // lies between the bands 0-59 and 60-100, so it gives 0 even with a count of 6.
            Assert.Equal(0, QTM.JudgementRule.GetScore(byScore, 59.5f, 6));
        }

        [Fact]
        public void Score_InTheWrongFormat_RaisesScoreFormatException()
        {
            SingleChoice question = new SingleChoice { ScoreType = ScoreType.Integer };
            // An Integer score refuses 2.5; a Float score accepts it and returns it unchanged, but
            // still refuses text that isn't a number.
            Assert.Throws<ScoreFormatException>(() => question.Score = "2.5");
            question.ScoreType = ScoreType.Float;
            question.Score = "2.5";
            Assert.Equal("2.5", question.Score);
            Assert.Throws<ScoreFormatException>(() => question.Score = "abc");

            // a composite question's score must share out in halves among its sub-questions
            CompositeChoice composite = new CompositeChoice { ID = "c", Score = "10" };
            for (int i = 0; i < 3; i++)
                composite.SubChoices.Add(new SubChoice { ID = "c" + i, ChoiceType = "single" });
            // Three sub-questions would get 3.33 each out of 10, so writing throws; xUnit's
            // Throws<Exception> passes only for exactly Exception, not for a subtype.
            Assert.Throws<Exception>(() => composite.ToIMSXML());
        }

        [Fact]
        public void AssessmentTest_WrittenByToXML_IsReadBackWithTheSameContent()
        {
            string xml = BuildPaper().ToIMSXML();
            IMS.AssessmentTest test = new IMS.AssessmentTest();
            test.LoadXML(xml);
            // Loading and writing again must give back the very same string, not just equivalent
            // content.
            Assert.Equal(xml, test.ToXML());
            IMS.AssessmentSection section = test.TestPart[0].AssessmentSection[0];
            Assert.Equal(6, section.SectionPart.Count);
            // There is one section part for each of the six questions, and one judgement item for
            // each of the two bands in 0-2:0;3-6:30.
            Assert.Equal(2, section.JudgementRule.JudgementItem.Count);
            Assert.Equal(90, test.TimeLimits.MaxTime);
            // BuildPaper sets no attempt count, so the 1 read here comes from the writer.
            Assert.Equal(1, test.TestPart[0].ItemSessionControl.MaxAttempts);

            TestPaper paper = new TestPaper();
            // The same XML is read into the paper model; the casts below follow BuildPaper's order
            // from q1 to q6.
            paper.LoadIMSXML(xml);
            Assert.Equal(60, paper.MasteryValue);
            TestPaperSection paperSection = paper.TestPaperSection[0];
            Assert.Equal("0-2:0;3-6:30", paperSection.JudgementRuleContent);
            Assert.Equal("请作答", paperSection.Prompt);
            Assert.Equal("B", ((SingleChoice)paperSection.Question[0]).CorrectAnswer);
            Assert.Equal(new[] { "A", "C" }, ((MultipelChoice)paperSection.Question[1]).CorrectAnswer);
            Assert.Equal("北京||Beijing", ((TextEntry)paperSection.Question[3]).CorrectAnswer["Response_1"]);
            Assert.Equal(500, ((ExtendedText)paperSection.Question[4]).MaxLength);
            CompositeChoice composite = (CompositeChoice)paperSection.Question[5];
            Assert.Equal("10", composite.Score);
            Assert.Equal("multiple", composite.SubChoices[1].ChoiceType);
        }

        [Fact]
        public void TestPart_WithTimeLimits_IsReadBackWithThem()
        {
            IMS.TestPart written = new IMS.TestPart(IMS.NavigationMode.Liner, IMS.SubmissionMode.Simultaneous);
            written.TimeLimits = new IMS.TimeLimits(5, 45);
            IMS.TestPart part = new IMS.TestPart();
            // Min and max time set through the TimeLimits constructor must survive the part's own
            // toXML and LoadXML.
            part.LoadXML(written.toXML());
            Assert.Equal(5, part.TimeLimits.MinTime);
            Assert.Equal(45, part.TimeLimits.MaxTime);
        }

        [Fact]
        public void ExtendedText_ReferencedAnswerWithAmpersandAndLessThan_IsReadBackAsWritten()
        {
            // The reference answer holds &, < and >, which the XML has to escape; reading it back
            // must give the raw text again.
            ExtendedText written = new ExtendedText("q5", "论述") { Content = "谈谈学习", Score = "10", ReferencedAnswer = "x < 1 & y > 2", MaxLength = 500 };
            ExtendedText question = new ExtendedText();
            question.LoadIMSXML(written.ToIMSXML());
            Assert.Equal("x < 1 & y > 2", question.ReferencedAnswer);
        }

        [Fact]
        public void TestPaper_WithShuffledChoicesAndNoDefaultScores_IsReadBackWithThemAndSavedAgain()
        {
            TestPaper written = BuildPaper();
            TestPaperSection writtenSection = written.TestPaperSection[0];
            // Shuffle is switched on for the section and two questions, and default scores are
            // cleared with both null and the empty string, so the write must cope with missing
            // defaults.
            writtenSection.Shuffle = true;
            ((SingleChoice)writtenSection.Question[0]).Shuffle = true;
            ((MultipelChoice)writtenSection.Question[1]).Shuffle = true;
            ((MultipelChoice)writtenSection.Question[1]).DefaultScore = null;
            ((Judgement)writtenSection.Question[2]).DefaultScore = "";
            ((TextEntry)writtenSection.Question[3]).DefaultScore = "";
            ((CompositeChoice)writtenSection.Question[5]).DefaultScore = null;

            TestPaper paper = new TestPaper();
            paper.LoadIMSXML(written.ToIMSXML());
            TestPaperSection section = paper.TestPaperSection[0];
            Assert.True(section.Shuffle);
            Assert.True(((SingleChoice)section.Question[0]).Shuffle);
            Assert.True(((MultipelChoice)section.Question[1]).Shuffle);
            Assert.Equal(new[] { "A", "C" }, ((MultipelChoice)section.Question[1]).CorrectAnswer);
            // A true/false question reads back as the single choice that it is written as.
            Assert.Equal("1", ((SingleChoice)section.Question[2]).CorrectAnswer);
            // Writing the read-back paper again still produces choice interactions.
            Assert.Contains("<choiceInteraction", paper.ToIMSXML());
        }

        [Fact]
        public void ChoiceQuestions_DeclareTheirResponsesUnderTheInteractionsIdentifiers_WithTheirCardinality()
        {
            XmlDocument item = new XmlDocument();
            item.LoadXml(BuildPaper().TestPaperSection[0].Question[5].ToIMSXML());
            XmlNodeList choices = item.SelectNodes("assessmentItem/itemBody/choiceInteraction");
            // Each of the composite's two sub-questions becomes its own choiceInteraction.
            Assert.Equal(2, choices.Count);
            foreach (XmlElement choice in choices)
            {
                XmlElement declaration = (XmlElement)item.SelectSingleNode("assessmentItem/responseDeclaration[@identifier='" + choice.GetAttribute("responseIdentifier") + "']");
                // The responseIdentifier must name a responseDeclaration whose cardinality is
                // Single when maxChoices is 1 and Multiple otherwise.
                Assert.Equal(choice.GetAttribute("maxChoices") == "1" ? "Single" : "Multiple", declaration.GetAttribute("cardinality"));
            }
            Assert.Contains("cardinality=\"Multiple\"", BuildPaper().TestPaperSection[0].Question[1].ToIMSXML());
        }

        [Fact]
        public void ChoiceItem_WithoutMaxChoices_OrWithALimitOfThree_IsParsedAsSingleOrMultipleChoice()
        {
            TestPaperSection section = BuildPaper().TestPaperSection[0];
            // The single choice loses its maxChoices attribute, and a maxChoices of 0 in the
            // multiple's XML becomes 3; parseQuestion must still return a SingleChoice answered B
            // and a MultipelChoice answered A and C.
            string single = section.Question[0].ToIMSXML().Replace(" maxChoices=\"1\"", "");
            Assert.Equal("B", ((SingleChoice)Question.parseQuestion(single)).CorrectAnswer);
            string multiple = section.Question[1].ToIMSXML().Replace("maxChoices=\"0\"", "maxChoices=\"3\"");
            Assert.Equal(new[] { "A", "C" }, ((MultipelChoice)Question.parseQuestion(multiple)).CorrectAnswer);
        }
    }
}
