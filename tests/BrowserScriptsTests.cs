using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The pages' own scripts, run as a browser runs them (Debian's chromium, headless,
    /// driven by chromedriver), as the student: the test paper's scripts answer an online homework
    /// and an exercise, the inquiry's result button opens the inquiry's result, and the thesis
    /// draft's page shows the alerts that it registers through ScriptManager.
    /// </summary>
    [Collection("Site")]
    public class BrowserScriptsTests
    {
        readonly SiteFixture site;

        public BrowserScriptsTests(SiteFixture site)
        {
            this.site = site;
        }

        // A browser in which the student has signed in at the sign-in page.
        Browser Student()
        {
            var browser = new Browser();
            try
            {
                browser.Open(site.BaseUrl + "Login.aspx");
                browser.Type("#txtUserName", "student");
                browser.Type("#txtPassword", "123456");
                browser.Click("#lbtnLogin");
                // the sign-in has landed when its answer has sent the window to his home page
                for (DateTime until = DateTime.Now.AddSeconds(30); browser.Url().EndsWith("/Login.aspx") && DateTime.Now < until; Thread.Sleep(200)) { }
                return browser;
            }
            catch
            {
                browser.Dispose();
                throw;
            }
        }

        // The student, signed in in the browser, opens the paper (each script that it includes
        // answers), checks the option and presses 提交, OKing what the page asks, until the
        // history (the student's page of it) shows the row; gives the row's score.
        string Answer(string paper, string option, string history, string row)
        {
            using (Browser browser = Student())
            {
                browser.Open(site.BaseUrl + paper);
                MatchCollection scripts = Regex.Matches(browser.Source(), "<script src=\"([^\"]*/OpenTestPaper/JS/[^\"]*)\"");
                Assert.Equal(8, scripts.Count);
                foreach (Match script in scripts)
                    using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + script.Groups[1].Value.TrimStart('/')))
                        Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
                browser.Click("input[type=radio][value=" + option + "]");
                browser.Click("input[value=提交]");

                CookieContainer student = site.SignIn("student");
                for (DateTime until = DateTime.Now.AddMinutes(1); ; Thread.Sleep(500))
                {
                    while (browser.Alert() != null) { }
                    Match found = Regex.Match(site.Page(history, student), row, RegexOptions.Singleline);
                    if (found.Success || DateTime.Now > until)
                        return found.Groups[1].Value;
                }
            }
        }

        [Theory]
        [InlineData("B", "5")]
        [InlineData("A", "0")]
        public void OnlineHomework_TheStudentChecksAnOptionAndSubmits_AndTheHistoryShowsItsScore(string option, string score)
        {
            string doHomework = DbHomeworkTests.OpenOnlineHomework(site, SiteFixture.Unique("在线作业"));
            Assert.Equal(score, Answer(doHomework, option, doHomework.Replace("DoHomework", "HomeworkHistoryList"),
                "<td>(\\d+)</td><td>0</td><td>[^<]*</td><td><a href=\"[^\"]*HomeworkHistoryReview\\.aspx"));
        }

        [Fact]
        public void Exercise_TheStudentChecksTheRightOptionAndSubmits_AndTheHistoryShowsItsScore()
        {
            string homework = DbHomeworkTests.OpenExercise(site, SiteFixture.Unique("练习"));
            Assert.Equal("5", Answer(homework, "B", homework.Replace("Homework.aspx", "HomeworkHistoryList.aspx"), "Label_ObjectiveScore[^\"]*\">(\\d+)<"));
        }

        [Fact]
        public void Inquiry_TheResultButtonAfterAVote_OpensTheInquirysResult()
        {
            // the seeded inquiry of course 1, which the student has answered
            using (Browser browser = Student())
            {
                browser.Open(site.BaseUrl + "Inquiry/View.aspx?QueryID=2801&ResourceType=R2&ResourceCode=1");
                browser.Click("input[value=查看结果]");
                Assert.EndsWith("/Inquiry/StatResult.aspx?QueryID=2801&ResourceType=R2&ResourceCode=1", browser.Url());
                Assert.Contains("你对本课程满意吗", browser.Source());
            }
        }

        [Fact]
        public void ThesisDraft_OpenedFromTheThesisPage_ShowsItsNotice_AndRefusesASubmitWithoutAFile()
        {
            // the page's alerts, registered through ScriptManager, run before the script that its
            // ScriptManager writes after them in the same block
            using (Browser browser = Student())
            {
                browser.Open(site.BaseUrl + "StudentCenter/Thesis/index.aspx");
                Func<string> alert = () =>
                {
                    string text = null;
                    for (DateTime until = DateTime.Now.AddSeconds(30); text == null && DateTime.Now < until; Thread.Sleep(200))
                        text = browser.Alert();
                    return text;
                };
                browser.Click("a[href^=SubmitThesis]");
                Assert.StartsWith("请您独立完成毕业论文。", alert());
                browser.Click("input[value=提交稿件]");
                Assert.Equal("注意：请选择要提交的稿件！", alert());
            }
        }
    }

    /// <summary>
    /// Debian's chromium, headless in a new empty profile, driven through chromedriver's WebDriver
    /// protocol: it opens pages, types, clicks and OKs the pages' dialogs.
    /// </summary>
    sealed partial class Browser : IDisposable
    {
        static readonly JavaScriptSerializer json = new JavaScriptSerializer();
        readonly string profile = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N"));
        readonly Process driver;
        readonly string session;

        public Browser()
        {
            int port = SiteFixture.FreePort();
            driver = Process.Start(new ProcessStartInfo("chromedriver", "--port=" + port) { UseShellExecute = false, RedirectStandardOutput = true });
            string root = "http://127.0.0.1:" + port + "/";
            for (DateTime until = DateTime.Now.AddSeconds(30); ; Thread.Sleep(200))
            {
                try
                {
                    Call("GET", root + "status", null);
                    break;
                }
                catch (WebException) when (DateTime.Now < until)
                {
                }
            }
            var options = new Dictionary<string, object>
            {
                { "binary", "/usr/bin/chromium" },
                { "args", new[] { "--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run", "--disable-background-networking",
                    "--disable-component-update", "--disable-sync", "--user-data-dir=" + profile } }
            };
            var capabilities = new Dictionary<string, object> { { "goog:chromeOptions", options }, { "unhandledPromptBehavior", "ignore" } };
            var created = (Dictionary<string, object>)Call("POST", root + "session", new { capabilities = new { alwaysMatch = capabilities } });
            session = root + "session/" + created["sessionId"];
        }

        // A WebDriver command: its value, or an InvalidOperationException with the driver's error.
        static object Call(string method, string url, object body)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Timeout = 120000;
            if (body != null)
            {
                request.ContentType = "application/json";
                byte[] bytes = Encoding.UTF8.GetBytes(json.Serialize(body));
                using (Stream stream = request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            {
                object value = ((Dictionary<string, object>)json.DeserializeObject(SiteFixture.Text(response)))["value"];
                if (response.StatusCode != HttpStatusCode.OK)
                    throw new InvalidOperationException(((Dictionary<string, object>)value)["error"] + ": " + ((Dictionary<string, object>)value)["message"]);
                return value;
            }
        }

        object Command(string method, string path, object body = null)
        {
            return Call(method, path == "" ? session : session + "/" + path, body);
        }

        string Element(string css)
        {
            var element = (Dictionary<string, object>)Command("POST", "element", new Dictionary<string, object> { { "using", "css selector" }, { "value", css } });
            return (string)new List<object>(element.Values)[0];
        }

        public void Open(string url)
        {
            Command("POST", "url", new { url });
        }

        public string Url()
        {
            return (string)Command("GET", "url");
        }

        public string Source()
        {
            return (string)Command("GET", "source");
        }

        public void Type(string css, string text)
        {
            Command("POST", "element/" + Element(css) + "/value", new { text });
        }

        public void Click(string css)
        {
            Command("POST", "element/" + Element(css) + "/click", new { });
        }

        /// <summary>
        /// OKs the dialog that the page shows and gives its text; null where there is none (or the
        /// page closed its window).
        /// </summary>
        public string Alert()
        {
            try
            {
                string text = (string)Command("GET", "alert/text");
                Command("POST", "alert/accept", new { });
                return text;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        public void Dispose()
        {
            try
            {
                Command("DELETE", "");
            }
            finally
            {
                driver.Kill();
                driver.WaitForExit();
                Directory.Delete(profile, true);
            }
        }
    }
}
