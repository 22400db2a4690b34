/*
 * Two tests against the running site through the shared SiteFixture. In the first, the teacher
 * assigns an offline homework with a unique name through the Detail.aspx form, finds its Notify
 * link in the homework list, and ticks the site-message box with a postback, which fills in the
 * message's title and text. He then sends the message under a unique title, and the student's
 * message list must show that title. In the second, the student's review page for a fixed homework
 * must include exactly eight test paper scripts, and each one must answer 200 without a redirect.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Faults seen by use in the homework's jobs: the teacher reminds the students of an offline
    /// homework by site message; the test paper's scripts load on a page that sets no base path.
    /// </summary>
    [Collection("Site")]
    public class HomeworkJobsByUseTests
    {
        readonly SiteFixture site;

        public HomeworkJobsByUseTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void OfflineHomework_TheTeachersReminderBySiteMessage_IsInTheStudentsMessageList()
        {
            string name = SiteFixture.Unique("离线作业"), title = SiteFixture.Unique("提醒");
            // detail and form are the name prefixes that the ASP.NET naming containers give to the
            // fields, so each posted name is a prefix followed by the control's ID.
            const string add = "TeacherCenter/OfflineHw/Detail.aspx?Op=add&CourseID=1", detail = "ctl00$ContentPlaceHolder1$DetailsViewTb_e_OffLineJob$", form = "ctl00$ContentPlaceHolder1$";
            CookieContainer teacher = site.SignIn("teacher");
            // The homework starts one day back and ends seven days ahead, so it is open when the
            // reminder is sent.
            site.Post(add, teacher, site.Page(add, teacher), detail + "TextBoxJobName", name, detail + "TextBoxJobDescription", "读第二章",
                detail + "TextBoxBeginDate", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"), detail + "TextBoxEndDate", DateTime.Now.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss"),
                detail + "CheckBoxStatus", "on", detail + "CheckBoxPlatformSubmit", "on", detail + "ButtonInsertOk", "布置");
            // The Notify link is relative, so it is HTML-decoded and put under OfflineHw; it is
            // taken from the row holding the new name so that other homework cannot supply it.
            string notify = "TeacherCenter/OfflineHw/" + WebUtility.HtmlDecode(Regex.Match(DbHomeworkTests.Row(site.Page("TeacherCenter/OfflineHw/HwList.aspx?CourseId=1", teacher), name),
                "href=\"(Notify.aspx\\?[^\"]*)\"").Groups[1].Value);

            // 站内消息 for the students who have not downloaded it fills its title and text from the settings
            string page = site.Post(notify, teacher, site.Page(notify, teacher), "__EVENTTARGET", form + "CheckBoxIsMessage1", "__EVENTARGUMENT", "", form + "CheckBoxIsMessage1", "on");
            Assert.Contains("value=\"计算机应用基础\" size=\"60\" name=\"" + form + "TextBoxMessage1Title\"", page);
            // Takes the textarea's content up to the first '<' and decodes its entities, so the
            // text can be posted back unchanged.
            string text = WebUtility.HtmlDecode(Regex.Match(page, "name=\"" + Regex.Escape(form) + "TextBoxMessage1\"[^>]*>\\s*([^<]*)<").Groups[1].Value);
            Assert.Contains(name, text);
            // The unique title stands in for the filled one, so only this run's message can match
            // in the student's list.
            Assert.Contains("alert('提示消息已发送！')", site.Post(notify, teacher, page, form + "CheckBoxIsMessage1", "on", form + "TextBoxMessage1Title", title,
                form + "TextBoxMessage1", text, form + "ButtonNotify", "确定"));

            // The title has to appear as the link's text, directly followed by the sender's cell.
            Assert.Contains(">" + title + "</a></td><td>张老师</td>", site.Page("StudentCenter/WebsiteMessage/StudentWebsiteMessageList.aspx", site.SignIn("student")));
        }

        [Fact]
        public void TestPaper_OnTheStudentsReviewOfAnExercise_IncludesItsScriptsFromTheControlsFolder()
        {
            string page = site.Page("Student/HomeworkHistoryReview.aspx?HomeworkID=e2800000-0000-4000-8000-000000000003", site.SignIn("student"));
            // Only scripts under the OpenTestPaper JS folder are counted, and the leading slash is
            // dropped so the path can be joined to BaseUrl.
            MatchCollection scripts = Regex.Matches(page, "<script src=\"/(SOLRARIXExercise/UserControl/OpenTestPaper/JS/[^\"]*)\"");
            Assert.Equal(8, scripts.Count);
            // GetNoRedirect does not follow redirects, so a redirect shows up as its own status
            // code and fails the 200 check.
            foreach (Match script in scripts)
                using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + script.Groups[1].Value))
                    Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
        }
    }
}
