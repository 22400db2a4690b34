// A small working replacement of the item bank's web services, another system's server that no
// file holds and that can't be had here: Chapter.asmx, Rules.asmx and TestPaper.asmx with only the
// members that the site calls (WebRreferences.ItemDB of part 010), in the shapes that its callers
// read. Chapters, questions and rules stand in the item bank's own database (ItemDB.sql), reached
// through System.Data.SqlClient as the site reaches its own; papers are written with QTM (part 015).
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security;
using System.Web.Services;

namespace ItemDB
{
    /// <summary>
    /// The questions that a rule may draw on, section by section.
    /// </summary>
    class RuleQuestions
    {
        public DataTable Sections;
        public DataTable Questions;

        static readonly string[] typeNames = { "单选题", "多选题", "判断题" };

        public static string TypeName(object questionType)
        {
            return typeNames[Convert.ToInt32(questionType)];
        }

        public static DataSet Run(string procedure, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["ItemDB"].ConnectionString))
            using (SqlCommand command = new SqlCommand(procedure, connection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddRange(parameters);
                DataSet ds = new DataSet();
                new SqlDataAdapter(command).Fill(ds);
                return ds;
            }
        }

        public RuleQuestions(Guid ruleID, string chapters, string questionCategorys, int questionSource, string loginName, DateTime from, DateTime to)
        {
            DataSet ds = Run("GetRuleQuestions", new SqlParameter("@RuleID", ruleID), new SqlParameter("@Chapters", chapters ?? ""),
                new SqlParameter("@QuestionCategorys", questionCategorys ?? ""), new SqlParameter("@QuestionSource", questionSource),
                new SqlParameter("@LoginName", loginName ?? ""), new SqlParameter("@QuestionCreateTimeFrom", from), new SqlParameter("@QuestionCreateTimeTo", to));
            Sections = ds.Tables[0];
            Questions = ds.Tables[1];
        }

        public DataRow[] Of(DataRow section)
        {
            return Questions.Select("QuestionType = " + section["QuestionType"]);
        }

        /// <summary>
        /// Whether every section finds its questions; result tells, section by section, how many
        /// the rule asks for and how many there are.
        /// </summary>
        public bool Check(out string result)
        {
            bool met = Sections.Rows.Count > 0;
            result = "<CheckResult>";
            foreach (DataRow section in Sections.Rows)
            {
                int need = Convert.ToInt32(section["QuestionCount"]), have = Of(section).Length;
                met &= have >= need;
                result += string.Format("<Section questionType=\"{0}\" questionCount=\"{1}\" available=\"{2}\">{3}：策略要{1}道，所选章节、题型、来源和时间内{4}{2}道。</Section>",
                    section["QuestionType"], need, have, TypeName(section["QuestionType"]), have >= need ? "有" : "只有");
            }
            if (Sections.Rows.Count == 0)
                result += "<Section>策略不存在。</Section>";
            result += "</CheckResult>";
            return met;
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class Chapter : WebService
    {
        [WebMethod]
        public DataSet GetSubjectChapter(int courseID)
        {
            return RuleQuestions.Run("GetSubjectChapter", new SqlParameter("@CourseID", courseID));
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class Rules : WebService
    {
        [WebMethod]
        public DataSet GetRulesList(int courseID)
        {
            return RuleQuestions.Run("GetRulesList", new SqlParameter("@CourseID", courseID));
        }

        [WebMethod]
        public bool CheckRule(Guid ruleID, string chapters, string questionCategorys, int questionSource, string loginName, DateTime questionCreateTimeFrom, DateTime questionCreateTimeTo, out string result)
        {
            return new RuleQuestions(ruleID, chapters, questionCategorys, questionSource, loginName, questionCreateTimeFrom, questionCreateTimeTo).Check(out result);
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class TestPaper : WebService
    {
        static readonly Random random = new Random();

        /// <summary>
        /// Draws paperNum papers by the rule, each section's questions at random from those that
        /// match; fails with the reason when the rule can't be met.
        /// </summary>
        [WebMethod]
        public DataSet AutoBuildPaper(Guid ruleID, string chapters, string questionCategorys, int questionSource, DateTime questionCreateTimeFrom, DateTime questionCreateTimeTo,
            string universityCode, int exerciseType, string loginName, string creatorName, string paperName, int paperLimitingTime, int mode, int paperNum)
        {
            RuleQuestions rule = new RuleQuestions(ruleID, chapters, questionCategorys, questionSource, loginName, questionCreateTimeFrom, questionCreateTimeTo);
            string result;
            if (!rule.Check(out result))
                throw new InvalidOperationException(result);

            DataTable papers = new DataTable("TestPaper");
            papers.Columns.Add("TestPaperID", typeof(Guid));
            papers.Columns.Add("TestPaperName", typeof(string));
            papers.Columns.Add("Mode", typeof(int));
            papers.Columns.Add("TestPaperContent", typeof(string));
            papers.Columns.Add("DisplayCount", typeof(int));
            papers.Columns.Add("DisplayTime", typeof(DateTime));
            for (int i = 0; i < Math.Max(paperNum, 1); i++)
            {
                Guid id = Guid.NewGuid();
                QTM.TestPaper paper = new QTM.TestPaper(id.ToString(), paperName) { MaxTime = paperLimitingTime };
                foreach (DataRow section in rule.Sections.Rows)
                {
                    string score = section["QuestionScore"].ToString();
                    QTM.TestPaperSection part = new QTM.TestPaperSection { ID = "Section" + section["SectionNo"], Title = RuleQuestions.TypeName(section["QuestionType"]) };
                    part.Prompt = string.Format("共{0}道，每道{1}分", section["QuestionCount"], score);
                    foreach (DataRow question in rule.Of(section).OrderBy(q => random.Next()).Take(Convert.ToInt32(section["QuestionCount"])))
                        part.Question.Add(ToQuestion(question, score));
                    paper.TestPaperSection.Add(part);
                }
                papers.Rows.Add(id, paperName, mode, paper.ToIMSXML(), 0, DBNull.Value);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(papers);
            return ds;
        }

        static QTM.Question ToQuestion(DataRow row, string score)
        {
            string[] choices = row["Choices"].ToString().Split('|');
            string answer = row["Answer"].ToString();
            string content = SecurityElement.Escape(row["Content"].ToString());
            QTM.Question question;
            switch (Convert.ToInt32(row["QuestionType"]))
            {
                case 0:
                    QTM.SingleChoice single = new QTM.SingleChoice { Content = content, Prompt = "请选择一项", CorrectAnswer = answer, DefaultScore = "0" };
                    single.ChoiceItems.AddRange(choices.Select((text, i) => new QTM.ChoiceItem(((char)('A' + i)).ToString(), SecurityElement.Escape(text))));
                    question = single;
                    break;
                case 1:
                    QTM.MultipelChoice multiple = new QTM.MultipelChoice { Content = content, Prompt = "请选择全部正确的选项", DefaultScore = "0" };
                    multiple.ChoiceItems.AddRange(choices.Select((text, i) => new QTM.ChoiceItem(((char)('A' + i)).ToString(), SecurityElement.Escape(text))));
                    multiple.CorrectAnswer.AddRange(answer.Split(','));
                    question = multiple;
                    break;
                default:
                    question = new QTM.Judgement { Content = content, Prompt = "请判断对错", CorrectAnswer = answer, DefaultScore = "0" };
                    break;
            }
            question.ID = row["QuestionID"].ToString();
            question.Title = row["ChapterName"].ToString();
            question.Score = score;
            return question;
        }
    }
}
