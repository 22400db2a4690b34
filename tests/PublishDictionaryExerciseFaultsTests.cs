/*
 * Replays three paths that users follow through the running site, moving from page to page by the
 * links and postbacks a person would use. Follow resolves a link against the address of the page
 * it came from, follows redirects and returns the final address, so the next link or post is
 * relative to where the browser would actually be. Href picks a link by its caption, and
 * DbHomeworkTests.Row picks a list's row by its text. Created items get SiteFixture.Unique names,
 * so a row left by an earlier run is not mistaken for the new one.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using QTM;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Faults seen by use, each from the page that a person starts it on: the administrator
    /// publishes an inquiry to the students, a resource dictionary's chosen row is edited, and the
    /// student opens and submits an exercise from his exercise list.
    /// </summary>
    [Collection("Site")]
    public class PublishDictionaryExerciseFaultsTests
    {
        /// <summary>
        /// The fixture that the Site collection shares, for BaseUrl, sign-ins, Page and Post.
        /// </summary>
        readonly SiteFixture site;

        public PublishDictionaryExerciseFaultsTests(SiteFixture site)
        {
            this.site = site;
        }

        // the page that a link of a page (at its address) leads to, redirects followed; its address
        string Follow(Uri page, string href, CookieContainer cookies, out Uri address)
        {
            // Hrefs are HTML-encoded in the markup (&amp; between parameters), so they are decoded
            // before being resolved. A relative "View.aspx?a=1&b=2" found on
            // Admin/Inquiry/Default.aspx resolves to Admin/Inquiry/View.aspx?a=1&b=2.
            using (HttpWebResponse answer = SiteFixture.Get(new Uri(page, WebUtility.HtmlDecode(href)).ToString(), cookies))
            {
                // ResponseUri is the address after every redirect, which later relative links must
                // be resolved against.
                address = answer.ResponseUri;
                return SiteFixture.Text(answer);
            }
        }

        static string Href(string html, string caption)
        {
            // Matches the first anchor whose text begins with the caption right after the tag. The
            // caption is escaped, so characters such as "(" in it are matched literally. A caption
            // wrapped in another tag inside the anchor does not match.
            Match link = Regex.Match(html, "<a [^>]*href=\"([^\"]*)\"[^>]*>" + Regex.Escape(caption));
            Assert.True(link.Success, "no link " + caption);
            return link.Groups[1].Value;
        }

        [Fact]
        public void Inquiry_PublishedByTheAdministratorToTheStudents_IsListedOnTheStudentsHomePage()
        {
            CookieContainer admin = site.SignInAdministrator();
            const string list = "Admin/Inquiry/Default.aspx?ResourceType=R1", manager = "Tb_e_QueryManager1$DetailsViewTb_e_Query$";
            string name = SiteFixture.Unique("问卷");
            // ImageButtonAdd switches the details view into insert mode. The returned page carries
            // the fields that the next post fills.
            string added = site.Post(list, admin, site.Page(list, admin), "Tb_e_QueryManager1$ImageButtonAdd", "增加调查问卷");
            // The questionnaire opens a day ago and closes in 30 days, so it is current when the
            // student's home page is read.
            site.Post(list, admin, added, manager + "TextBoxQueryName", name, manager + "TextBoxHeader", "", manager + "TextBoxFooter", "",
                manager + "TextBoxTitlePrefix", "", manager + "TextBoxBeginTime", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"),
                manager + "TextBoxEndTime", DateTime.Now.AddDays(30).ToString("yyyy-MM-dd HH:mm:ss"), manager + "rblIsTitleNoSort", "1",
                manager + "rblIsDisplayColumn", "1", manager + "rblStatus", "1", manager + "rblIsAllSave", "0", manager + "rblIsRepeat", "0",
                manager + "rblIsDisplayResult", "1", manager + "ImageButtonInsertOk", "增加");

            // 发布管理 of its row: the dispatcher sends him to its publishing, where he publishes it and sets its range
            Uri publishing, area;
            string row = DbHomeworkTests.Row(site.Page(list, admin), name);
            // The link is followed from the list's own address, because the dispatcher's href is
            // relative to it.
            string publish = Follow(new Uri(new Uri(site.BaseUrl), list), Href(row, "发布管理"), admin, out publishing);
            // The post goes back to the address that Follow ended on, without its leading slash,
            // since site paths are joined to BaseUrl.
            publish = site.Post(publishing.PathAndQuery.Substring(1), admin, publish, "R1_1$btnAdd", "发布");
            Assert.Contains("发布对象成功！", publish);
            // its 取消发布 posted back at the address of the teacher's questionnaire 2801 is refused, as its opening is
            using (HttpWebResponse other = SiteFixture.GetNoRedirect(site.BaseUrl + Regex.Replace(publishing.PathAndQuery.Substring(1), @"QueryID=\d+", "QueryID=2801"),
                admin, SiteFixture.Form(publish, "R1_1$btnRemove", "取消发布")))
            {
                // Only QueryID in the publishing address is swapped, so the post's fields still
                // come from the administrator's own questionnaire. The server must answer 500 with
                // its creator message. The text is HTML-decoded before matching.
                Assert.Equal(HttpStatusCode.InternalServerError, other.StatusCode);
                Assert.Contains("非调查问卷的创建者！", WebUtility.HtmlDecode(SiteFixture.Text(other)));
            }
            // The range link is on the publishing page, so it resolves against that page's
            // address.
            string range = Follow(publishing, Href(publish, "设置范围"), admin, out area);
            site.Post(area.PathAndQuery.Substring(1), admin, range, "UniversityCode", "0", "LCenterKey", "", "ddlStudyCenter", "0", "btnSave", "添加");

            var student = new CookieContainer();
            string home = site.SignIn(student, "student", "123456");
            Uri index, main;
            // The home page sends the browser on by script. The target is taken from the
            // window.top.location assignment and followed like a link.
            string frames = Follow(new Uri(site.BaseUrl), Regex.Match(home, "window.top.location = '([^']*)'").Groups[1].Value, student, out index);
            // The frameset's mainFrame holds the student's home page. Its src is resolved against
            // the frameset's address, and the new questionnaire's name must appear there.
            Assert.Contains(name, Follow(index, Regex.Match(frames, "<frame name=\"mainFrame\" src=\"([^\"]*)\"").Groups[1].Value, student, out main));
        }

        [Fact]
        public void ResourceFormat_TheSecondRowChosen_IsShownAndEdited()
        {
            CookieContainer admin = site.SignInAdministrator();
            const string url = "Admin/Dictionray/ExResourceFormat.aspx", view = "WebLogDictionary1$DetailsView1";
            string code = SiteFixture.Unique("F");
            // the details' command (New, Edit, Insert, Update) as its link posts it back, and with the fields of a row
            Func<string, string, string[]> command = (html, caption) =>
            {
                // Link arguments in the markup are encoded as &#39;, so the pattern matches that
                // form. The target and argument captures stop at the next &.
                Match link = Regex.Match(html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\">" + caption + "<");
                Assert.True(link.Success, "no " + caption);
                return new[] { "__EVENTTARGET", link.Groups[1].Value, "__EVENTARGUMENT", link.Groups[2].Value };
            };
            // Appends the details view's three text fields: code, name and an empty third value.
            // Every Insert and Update therefore posts the same code with the given name.
            Func<string, string, string, string> post = (html, caption, name) => site.Post(url, admin, html,
                command(html, caption).Concat(new[] { view + "$ctl01", code, view + "$ctl02", name, view + "$ctl03", "" }).ToArray());
            string page = site.Page(url, admin);
            // New opens the empty details, and Insert saves the row with the name 格式 followed by
            // the code.
            page = post(site.Post(url, admin, page, command(page, "New")), "Insert", "格式" + code);

            // The row's own Select$n argument chooses it by its position in the grid, so the row
            // actually showing this code is selected, whichever index it has.
            string chosen = site.Post(url, admin, page, "__EVENTTARGET", "WebLogDictionary1$GridViewList",
                "__EVENTARGUMENT", Regex.Match(DbHomeworkTests.Row(page, code), @"Select\$\d+").Value);
            // The details now show the chosen row's code, not the first row's.
            Assert.Contains("<td>代码</td><td>" + code + "</td>", chosen);
            string edited = post(site.Post(url, admin, chosen, command(chosen, "Edit")), "Update", "新格式");
            Assert.Contains("<td>" + code + "</td><td>新格式</td>", edited);
            // A row that was not chosen stays as it was after the update.
            Assert.Contains("<td>01</td><td>MP3</td>", edited);
        }

        [Fact]
        public void ExerciseList_DoHomeworkOpensThePaper_AndHomeworkHistoryTheHistory()
        {
            CookieContainer student = site.SignIn("student");
            Uri list = new Uri(new Uri(site.BaseUrl), "Student/ExerciseList.aspx?CourseID=1"), page;
            string row = DbHomeworkTests.Row(site.Page(list.PathAndQuery.Substring(1), student), "第一章练习");
            // The 做作业 link must open a paper that contains the seeded question text.
            Assert.Contains("一加一", Follow(list, Href(row, "做作业"), student, out page));
            // The 作业历史 link must lead to the history of the same exercise.
            Assert.Contains("<td>第一章练习</td>", Follow(list, Href(row, "作业历史"), student, out page));
        }

        [Fact]
        public void Exercise_Submitted_ShowsSubmittedAndNoOtherMessage()
        {
            // OpenExercise returns the address of the homework page for a new exercise with that
            // name.
            string homework = DbHomeworkTests.OpenExercise(site, SiteFixture.Unique("练习"));
            // One single-choice answer, serialized by ToIMSXML into the hidden result field that
            // the submit button posts.
            TestPaperAnswer answer = new TestPaperAnswer("answer-1") { SubmitTime = DateTime.Now };
            answer.QuestionAnswer.Add("q1", new SingleChoiceAnswer { ID = "q1", Value = "B" });
            CookieContainer student = site.SignIn("student");
            // the abort showed on some submissions only: each of the three that the exercise allows
            for (int time = 1; time <= 3; time++)
            {
                // Each submission reloads the page first, so it posts that answer's fresh fields
                // rather than reusing the previous answer's.
                string submitted = site.Post(homework, student, site.Page(homework, student), "uc_testPaper$txtAssessmentResult", answer.ToIMSXML(), "btn_Submit", "提交");
                Assert.Contains("<p>提交成功！</p>", submitted);
                // Any alert script in the answer would be a second message alongside the success
                // text.
                Assert.DoesNotContain("alert(", submitted);
            }
        }
    }
}
