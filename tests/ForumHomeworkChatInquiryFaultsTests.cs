/*
 * Drives the running site through the shared SiteFixture, replaying four paths a person takes from
 * a page: the teacher's course forum link, his online homework list, the choice of other teachers
 * for a chat plan, and a student's second visit to an inquiry he has answered. The HTTP tests sign
 * in to get a cookie container, post forms back together with the page they came from, and read
 * links and values out of the returned markup with regular expressions. The chat plan test instead
 * drives a real browser across two windows. The partial Browser class adds window handles, window
 * switching and field values, each as a command on a WebDriver-style path.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.Chat;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Faults seen by use, each from the page that a person starts it on: the
    /// teacher's course forum, his online homework list, the choice of a chat plan's teachers (in
    /// chromium), and a student's second visit of an inquiry that he has answered.
    /// </summary>
    [Collection("Site")]
    public class ForumHomeworkChatInquiryFaultsTests
    {
        /// <summary>
        /// The fixture shared by every test in the "Site" collection; xUnit does not run tests of
        /// one collection in parallel, so these tests do not overlap on the site's data.
        /// </summary>
        readonly SiteFixture site;

        public ForumHomeworkChatInquiryFaultsTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void Teacher_CourseForumOfHisTopFrame_RedirectsToTheForum()
        {
            CookieContainer teacher = site.SignIn("teacher");
            string top = site.Page("TeacherCenter/Top.aspx", teacher);
            // The postback's answer carries a window.open script, and the group keeps the path
            // without its leading slash so it can be appended to BaseUrl; with no match the value
            // is "" and the next assertion fails.
            string forum = Regex.Match(site.Post("TeacherCenter/Top.aspx", teacher, top, "ltnCourseBBS", "课程论坛"), "window\\.open\\('/([^']*)'\\)").Groups[1].Value;
            // The forum jump must come with an empty parm.
            Assert.Equal("BBS/JumpToBBS.aspx?cmd=main&parm=", forum);
            // Web.config's BBSAccessURL, with the teacher's login name and user type 0
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + forum, teacher))
                Assert.StartsWith("http://127.0.0.1:8090/CyriFen/?username=teacher&usertype=0&", answer.Headers["Location"]);
        }

        [Fact]
        public void Teacher_OnlineHomeworkOfHisMenu_ListsTheCoursesHomeworkAfterQuery()
        {
            string name = SiteFixture.Unique("查询作业");
            // The homework is written straight through the logic layer under a unique name, so
            // rows from earlier runs cannot satisfy the check; CourseID 1 is the course the query
            // below selects.
            new Online_e_ExerciseLogic().Add(new Online_e_Exercise
            {
                ExerciseId = Guid.NewGuid(), ExerciseName = name, ExerciseDesc = "", ExerciseType = 2, PaperBuildingMode = 2,
                ShowAnswerCondition = "", MaxTimesOfTrying = 3, StartDate = DateTime.Now, EndDate = DateTime.Now.AddDays(30), Chapters = "",
                QuestionSource = 3, QuestionType = "1,1,1,", CourseID = 1, CreatorId = 2, CreateName = "张老师",
                CreateTime = DateTime.Now, PaperNum = 1, PassScore = 60
            });
            CookieContainer teacher = site.SignIn("teacher");
            // the menu's link gives no course
            const string list = "TeacherCenter/OnLineJob/Exercise/ExerciseList.aspx";
            string page = site.Page(list, teacher);
            // Loaded without a course, the list must not show it yet.
            Assert.DoesNotContain(name, page);
            // Posting btn_Query with course 1 and -1 for paper mode and exercise type is what
            // brings the homework into the list.
            page = site.Post(list, teacher, page, "ddl_University", "10999", "ddl_CourseName", "1", "ddl_PaperMode", "-1", "ddl_ExerciseType", "-1", "btn_Query", "查询");
            DbHomeworkTests.Row(page, name);
        }

        [Fact]
        public void Teacher_ChoosesHisChatPlansOtherTeachersInTheChoiceWindow_AndCompleteSavesThePlanWithThem()
        {
            using (var browser = new Browser())
            {
                browser.Open(site.BaseUrl + "Login.aspx");
                browser.Type("#txtUserName", "teacher");
                browser.Type("#txtPassword", "123456");
                browser.Click("#lbtnLogin");
                // Waits at most 30 seconds, checking every 200 ms, for the URL to leave
                // Login.aspx; the empty body is intended, because Thread.Sleep is the loop's step.
                for (DateTime until = DateTime.Now.AddSeconds(30); browser.Url().EndsWith("/Login.aspx") && DateTime.Now < until; Thread.Sleep(200)) { }

                // 修改 of his plan in his 答疑计划, its second step
                browser.Open(site.BaseUrl + "TeacherCenter/Chat/Manage/CourseChatPlanEdit.aspx?ChatPlanID=2801");
                browser.Click("input[value=下一步]");
                // Single both checks that exactly one window is open and keeps its handle, so the
                // test can switch back to it later.
                string plan = browser.Windows().Single();
                // The $= selector matches the end of the id, because the page's ASP.NET naming
                // containers put prefixes in front of the control's id.
                browser.Click("a[id$=hylkOtherTeacherAdd]");
                string choice = null;
                // The choice window opens asynchronously, so the loop polls for up to 30 seconds
                // for a handle other than the plan's.
                for (DateTime until = DateTime.Now.AddSeconds(30); choice == null && DateTime.Now < until; Thread.Sleep(200))
                    choice = browser.Windows().FirstOrDefault(w => w != plan);
                Assert.NotNull(choice);

                // the choice of the other teachers leaves out the master teacher
                browser.Window(choice);
                browser.Click("input[value=查询]");
                // After the query, the plan's master teacher, who is the signed-in teacher, must
                // be absent from the candidates.
                Assert.DoesNotContain("loginname=\"teacher\"", browser.Source());
                browser.Click("input[loginname=admin]");
                browser.Click("input[value=确定]");
                browser.Window(plan);
                // Confirming the choice writes the login name into the visible field and the ID
                // into the hidden one on the plan window.
                Assert.Equal("admin", browser.Value("input[id$=txtOtherTeachers]"));
                Assert.Equal("1", browser.Value("#txtOtherTeacherIDs"));

                browser.Click("input[value=完成]");
                string alert = null;
                // The loop stops at the first non-null alert text, or after 30 seconds.
                for (DateTime until = DateTime.Now.AddSeconds(30); alert == null && DateTime.Now < until; Thread.Sleep(200))
                    alert = browser.Alert();
                Assert.Equal("操作成功！", alert);
            }
            // Runs after the browser is disposed and reads the saved plan through the logic layer,
            // so the check does not depend on the page.
            Assert.Equal("admin", new Tb_r_ChatBookingLogic().GetBookedTeacherInfoDictionary(2801)["otherTeacherLoginNames"]);
        }

        [Fact]
        public void Student_AnswersAnInquiryOfHisHomePage_AndTheSecondVisitShowsHeHasVoted_WithItsResult()
        {
            CookieContainer student = site.SignIn("student");
            // HtmlDecode turns the link's &amp; back into & before the query string is requested.
            string view = WebUtility.HtmlDecode(Regex.Match(site.Page("StudentCenter/right.aspx", student), "href=\"/(Inquiry/View\\.aspx\\?QueryID=2861&[^\"]*)\"").Groups[1].Value);
            string page = site.Page(view, student);
            // 满意 sent as the page's script sends the sheet
            string satisfied = Regex.Match(page, "<input name=\"t\\d+\" value=\"(\\d+)\" type=\"radio\">满意").Groups[1].Value;
            // Fetches the empty answer sheet from the page's InquiryAnswerUrl and fills in the
            // resource type, the resource code and the chosen option, which is what the page's
            // script would send.
            string sheet = site.Page(Regex.Match(page, "InquiryAnswerUrl = '/([^']+)'").Groups[1].Value, student)
                .Replace("<ResourceType></ResourceType>", "<ResourceType>R1</ResourceType>")
                .Replace("<ResourceCode></ResourceCode>", "<ResourceCode>23859035-DD61-4C02-AB27-59190ABBC524</ResourceCode>")
                .Replace("<Ids></Ids>", "<Ids>" + satisfied + "</Ids>");
            // A leading byte-order mark is trimmed from the sheet before it is sent to save.aspx,
            // and the reply has to report IsSuccess 1.
            Assert.Contains("<IsSuccess>1</IsSuccess>", SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "Inquiry/save.aspx", student, sheet.TrimStart('\uFEFF'))));

            page = site.Page(view, student);
            Assert.Contains("您已经投过票了", page);
            Assert.Contains("value='查看结果'", page);
            // the result that its script opens
            string result = site.Page(view.Replace("View.aspx", "StatResult.aspx"), student);
            Assert.Contains("<td>满意</td><td class=\"inquiryCount\">1</td>", result);
        }
    }

    /// <summary>
    /// The browser's windows and the value of a field, which the choice windows' tests read.
    /// </summary>
    sealed partial class Browser
    {
        /// <summary>
        /// The handles come back as an object array and are cast to strings one by one.
        /// </summary>
        public string[] Windows()
        {
            return ((object[])Command("GET", "window/handles")).Cast<string>().ToArray();
        }

        /// <summary>
        /// The anonymous object supplies the command's handle parameter.
        /// </summary>
        public void Window(string handle)
        {
            Command("POST", "window", new { handle });
        }

        public string Value(string css)
        {
            // Element resolves the CSS selector to an element reference, and the property, rather
            // than the attribute, gives the current value that the page's scripts set.
            return (string)Command("GET", "element/" + Element(css) + "/property/value");
        }
    }
}
