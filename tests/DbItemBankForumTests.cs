/*
 * Builds homework papers from the item bank by fetching and posting pages with SiteFixture's
 * static Get, Text and Form helpers. NewHomework fills a homework's add form and checks the named
 * chapters in the bank's tree. The response to that form lands on the rule page, which RulePage
 * posts back with one rule checked and one button pressed. The first two tests validate rules
 * against the chapters chosen, and the first then builds and previews a paper. The third sends a
 * test mail and reads the new .eml file out of the pickup folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The item bank's and the training forum's web services (stubs/ItemDB, stubs/CyriFen) as the
    /// site calls them, and the site's mail in its pickup folder.
    /// </summary>
    [Collection("Site")]
    public class DbItemBankForumTests
    {
        /// <summary>
        /// The shared fixture of the "Site" collection.
        /// </summary>
        readonly SiteFixture site;

        public DbItemBankForumTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Path of the teacher's homework pages under the site's base URL.
        /// </summary>
        const string HomeworkManage = "SOLRARIXExercise/Teacher/HomeworkManage/";

        /// <summary>
        /// The teacher's new homework of the seeded course on the chapters named, all question
        /// kinds and sources; answers the rule page that the form leads to.
        /// </summary>
        HttpWebResponse NewHomework(CookieContainer teacher, string name, params string[] chapters)
        {
            // The add form for the seeded course 1, kept as text so Form can carry its fields
            // back.
            string page = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + HomeworkManage + "AjaxHomeworkEdit.aspx?Mode=Add&CourseID=1", teacher));
            // Names and values alternate in this list. ddlExerciseType takes the first option
            // value after the select's name, and Singleline lets .*? cross line breaks. Questions
            // created from 2001-1-1 to today are let in, with kinds 1, 2 and 3 checked.
            var fields = new System.Collections.Generic.List<string> {
                "txtExerciseName", name, "txtExerciseDesc", "", "ddlExerciseType", Regex.Match(page, "name=\"ddlExerciseType\".*?value=\"(\\d+)\"", RegexOptions.Singleline).Groups[1].Value,
                "txtMaxTry", "5", "txtPassScore", "60", "txtTimeLimit", "30", "txtStartDate", DateTime.Today.ToString("yyyy-MM-dd"),
                "txtEndDate", DateTime.Today.AddDays(7).ToString("yyyy-MM-dd"), "rblIsShowAnswer", "0", "rblPaperBuildMode", "1", "txtPaperNum", "1",
                "txtQuesCreateFrom", "2001-1-1", "txtQuesCreateUntil", DateTime.Today.ToString("yyyy-MM-dd"), "rblQuestionSource", "3",
                "cblQuestionType$0", "1", "cblQuestionType$1", "2", "cblQuestionType$2", "3", "btnNext", "下一步" };
            // each chapter of the item bank's tree is a check box before its name
            foreach (string chapter in chapters)
            {
                // A chapter's box is found by the link text that follows it. An unknown chapter
                // yields an empty name, which is still posted.
                fields.Add(Regex.Match(page, "name=\"(trvChapters[^\"]*)\" type=\"checkbox\"[^>]*/><a [^>]*>" + chapter + "<").Groups[1].Value);
                fields.Add("on");
            }
            // The response itself is returned so callers can read ResponseUri to see which page
            // the form led to.
            return SiteFixture.Get(site.BaseUrl + HomeworkManage + "AjaxHomeworkEdit.aspx?Mode=Add&CourseID=1", teacher, SiteFixture.Form(page, fields.ToArray()));
        }

        /// <summary>
        /// Presses a button of the rule page with the named rule chosen.
        /// </summary>
        static string RulePage(string url, string page, CookieContainer teacher, string rule, string button, string text)
        {
            // The rule's box is the one whose next cell holds the rule name. The name goes into
            // the pattern unescaped.
            string checkBox = Regex.Match(page, "name=\"([^\"]*cb_RuleSelect)\"[^>]*>\\s*</td>\\s*<td[^>]*>" + rule + "<").Groups[1].Value;
            return SiteFixture.Text(SiteFixture.Get(url, teacher, SiteFixture.Form(page, checkBox, "on", button, text)));
        }

        [Fact]
        public void Teacher_BuildsAHomeworkPaperFromTheItemBankByARule_OfTheRulesChaptersAndKinds()
        {
            CookieContainer teacher = site.SignIn("teacher");
            HttpWebResponse answer = NewHomework(teacher, "计算机基础作业", "第一章 计算机基础知识", "第一节 计算机的发展", "第二节 数制与编码");
            // The rule page's URL is both the target of later posts and the source of the
            // ExerciseID.
            string url = answer.ResponseUri.ToString(), page = SiteFixture.Text(answer);
            Assert.Contains("SelectRule.aspx", url);
            Assert.Contains("单元测验", page);

            // The rule is validated first, and the page that validation returns is the one the
            // build button is posted from.
            page = RulePage(url, page, teacher, "基础作业", "btn_ValidatePapers", "验证策略");
            Assert.Contains("策略有效", page);
            // For single-choice questions the rule asks for 2, and the chosen chapters, kinds,
            // source and dates hold 4.
            Assert.Contains("单选题：策略要2道，所选章节、题型、来源和时间内有4道。", page);
            Assert.Contains("操作成功！", RulePage(url, page, teacher, "基础作业", "btn_AddPapers", "生成试卷"));

            // The exercise is identified by the GUID in the rule page's query string.
            string exerciseID = Regex.Match(url, "ExerciseID=([0-9a-f-]+)").Groups[1].Value;
            string list = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + HomeworkManage + "TestPaperList.aspx?ExerciseID=" + exerciseID, teacher));
            Assert.Contains("计算机基础作业", list);
            // The href is HTML-decoded because the list writes & in attributes as &amp;.
            string preview = WebUtility.HtmlDecode(Regex.Match(list, "href=\"(TestPaperPreview.aspx[^\"]*)\"").Groups[1].Value);
            string paper = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + HomeworkManage + preview, teacher));

            // two single-choice questions and one true/false, each of a chosen chapter
            Assert.Equal(new[] { "单选题", "判断题" }, Regex.Matches(paper, "<h3>([^<]*)</h3>").Cast<Match>().Select(m => m.Groups[1].Value));
            // Each question item opens with a div holding its chapter name. Three items in all
            // means two single-choice questions and one true/false.
            string[] chapters = Regex.Matches(paper, "<li data-identifier=\"[^\"]*\">\\s*<div>([^<]*)</div>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(3, chapters.Length);
            Assert.All(chapters, chapter => Assert.Contains(chapter, new[] { "第一节 计算机的发展", "第二节 数制与编码" }));
        }

        [Fact]
        public void RuleThatTheChosenChaptersCantMeet_ShowsTheItemBanksReason()
        {
            CookieContainer teacher = site.SignIn("teacher");
            HttpWebResponse answer = NewHomework(teacher, "操作系统作业", "第二章 操作系统");
            string url = answer.ResponseUri.ToString();

            // The rule 单元测验 is checked against chapter two alone.
            string page = RulePage(url, SiteFixture.Text(answer), teacher, "单元测验", "btn_ValidatePapers", "验证策略");
            Assert.Contains("策略无效！", page);
            // The report lists each kind, met or not: 3 single-choice questions are wanted and
            // only 2 exist, while the multiple-choice kind is met with 1 of 1.
            Assert.Contains("单选题：策略要3道，所选章节、题型、来源和时间内只有2道。", page);
            Assert.Contains("多选题：策略要1道，所选章节、题型、来源和时间内有1道。", page);
        }

        [Fact]
        public void EmailTest_WritesTheMailWithItsSubjectIntoThePickupFolder()
        {
            CookieContainer admin = site.SignIn("admin");
            // The pickup folder is App_Data/Mail under the site's web root.
            string folder = Path.Combine(SiteFixture.WebRoot, "App_Data", "Mail");
            // The files already present are kept so the new mail is found by difference. Single
            // fails if no new file, or more than one, appeared.
            var before = Directory.GetFiles(folder, "*.eml");
            string url = site.BaseUrl + "Admin/BaseServiceTest/EmailTest.aspx";
            string page = SiteFixture.Text(SiteFixture.Get(url, admin));
            // The response is closed at once because only the mail it leaves behind is checked.
            SiteFixture.Get(url, admin, SiteFixture.Form(page, "txtEmail", "student@localhost", "txtContent", "测试内容", "btnSendEmail", "发送测试邮件")).Close();

            string mail = File.ReadAllText(Directory.GetFiles(folder, "*.eml").Except(before).Single());
            // The new file is deleted before the assertions, so it is gone even when they fail.
            File.Delete(Directory.GetFiles(folder, "*.eml").Except(before).Single());
            Assert.Contains("To: student@localhost", mail);
            // The subject is Q-encoded UTF-8. Turning each '=' into '%' lets UnescapeDataString
            // decode the bytes, so "=E7=AE" becomes "%E7%AE".
            string subject = Regex.Match(mail, @"Subject: =\?utf-8\?Q\?(.*)\?=").Groups[1].Value;
            Assert.Equal("管理员测试邮件配置是否正确", Uri.UnescapeDataString(subject.Replace('=', '%')));
        }
    }
}
