/*
 * Drives each job through the running site with SiteFixture: it signs in the seeded account,
 * fetches the page the job starts on, follows a link found in that page's markup, and asserts on
 * what comes back. Link turns a relative href into a path from the site's root, which is what
 * site.Page and the fixture's base address expect. Two tests first write a site message through
 * AddressLogic, using UserInfoLogic to find the receiver's user id, and then read it back through
 * the site. Tests that must see a redirect, or a reply to a foreign request, use GetNoRedirect and
 * read the response itself.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using TALRENIX.LMS.BusinessLogic.Address;
using TALRENIX.LMS.BusinessLogic.User;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Jobs of the teaching and personal pages (the chat's host, site messages, the
    /// calendar's day, a learning material's comments, the address book) through the running site,
    /// as the seeded account that each is for, from the page that a person starts it on.
    /// </summary>
    [Collection("Site")]
    public class TeachingAndPersonalJobsTests
    {
        /// <summary>
        /// Shared by every test class in the xUnit "Site" collection; it gives the sign-in, page
        /// and post helpers.
        /// </summary>
        readonly SiteFixture site;

        public TeachingAndPersonalJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        // the address of a link of the page (a path from the site's root) that its text follows
        static string Link(string page, string pageText, string text)
        {
            // Takes the first href whose anchor text is exactly the given text; when nothing
            // matches, Groups[1].Value is empty, and the next assert stops the test before an
            // empty address is resolved.
            string href = Regex.Match(pageText, "href=\"([^\"]*)\"[^>]*>" + Regex.Escape(text) + "</a>").Groups[1].Value;
            Assert.NotEqual("", href);
            // Resolving against a dummy host keeps the page's folder. For example, the page
            // StudentCenter/WebsiteMessage/StudentWebsiteMessageList.aspx with href
            // StudentWebsiteMessage.aspx?id=5 gives
            // StudentCenter/WebsiteMessage/StudentWebsiteMessage.aspx?id=5. HtmlDecode turns &amp;
            // in a query back into & first.
            return new Uri(new Uri("http://site/" + page), WebUtility.HtmlDecode(href)).PathAndQuery.TrimStart('/');
        }

        [Fact]
        public void Teacher_EntersTheSeededChatAsItsHost_FromHisChatList()
        {
            CookieContainer teacher = site.SignIn("teacher");
            const string list = "TeacherCenter/Chat/ChatBooking.aspx";
            // Singleline lets .*? cross line breaks, so the match runs from the chat's title cell
            // to the end of its own row, and the host's link is looked up in that row alone, not
            // in another chat's row.
            string row = Regex.Match(site.Page(list, teacher), "<td>第一章答疑</td>.*?</tr>", RegexOptions.Singleline).Value;
            // The 302 is kept rather than followed, so the test reads where entering sends the
            // host without loading that target.
            using (HttpWebResponse entered = SiteFixture.GetNoRedirect(site.BaseUrl + Link(list, row, "主持教师进入"), teacher))
            {
                Assert.Equal(HttpStatusCode.Found, entered.StatusCode);
                Assert.Contains("/join_mtg.asp?", entered.Headers["Location"]);
                Assert.Contains("&UserID=2&UserType=3&", entered.Headers["Location"]);
            }
        }

        [Fact]
        public void Student_ReadsASiteMessage_FromHisMessageList()
        {
            string title = SiteFixture.Unique("考试通知");
            // Addressed to the student's user id, looked up by login name; the unique title keeps
            // this run's message apart from earlier runs on the same list.
            AddressLogic.Address_AddMessages(1, 1, new UserInfoLogic().GetUserByLoginName("student").UserID.ToString(), title, "周五考第一章", 1, "teacher");
            CookieContainer student = site.SignIn("student");
            const string list = "StudentCenter/WebsiteMessage/StudentWebsiteMessageList.aspx";
            string message = site.Page(Link(list, site.Page(list, student), title), student);
            Assert.Contains(title, message);
            Assert.Contains("周五考第一章", message);
        }

        // the teacher's message, asked for by its ids in the student's message page, is refused and
        // stays unread until the teacher opens it
        [Fact]
        public void Student_IsRefusedTheTeachersSiteMessage_WhichTheTeacherReads()
        {
            string title = SiteFixture.Unique("教研通知");
            AddressLogic.Address_AddMessages(2, 1, new UserInfoLogic().GetUserByLoginName("teacher").UserID.ToString(), title, "周五开教研会", 1, "admin");
            CookieContainer teacher = site.SignIn("teacher");
            const string list = "WebsiteMessage/TeacherwebSiteMessageList.aspx";
            string message = Link(list, site.Page(list, teacher), title);
            // Only the page name is swapped, so the teacher's own query string is sent to the
            // student's message page under a fresh student sign-in.
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + message.Replace("TeacherWebsiteMessage.aspx", "StudentWebsiteMessage.aspx"), site.SignIn("student")))
            {
                string page = SiteFixture.Text(answer);
                Assert.Contains("你不能查看他人的消息", page);
                Assert.DoesNotContain("周五开教研会", page);
            }
            // After the refused request the row must still show 未读, so the student's attempt must
            // not mark it read; the pattern accepts any sender cell and a time made of digits,
            // dashes, colons and spaces.
            Assert.Matches(">" + title + "</a></td><td>[^<]*</td><td>[-0-9: ]+</td><td><font color=red>未读</font></td>", site.Page(list, teacher));
            Assert.Contains("周五开教研会", site.Page(message, teacher));
        }

        [Fact]
        public void Teacher_SeesEachHourOfTheDayInTheCalendarsDayView()
        {
            string day = site.Page("Calendar/CalendarShow.aspx", site.SignIn("teacher"));
            // Each hour spans two rows, and 00:00 and 12:00 open the two 24-row halves of the day.
            Assert.Contains("<td rowspan=\"24\">上午</td><td rowspan=\"2\">00:00</td>", day);
            Assert.Contains("<td rowspan=\"2\">09:00</td>", day);
            Assert.Contains("<td rowspan=\"24\">下午</td><td rowspan=\"2\">12:00</td>", day);
        }

        // tomorrow's week: its own Monday to Sunday, whatever day today is
        [Fact]
        public void Teacher_SeesTheMondayToSundayOfTheChosenDayInTheCalendarsWeekView()
        {
            DateTime chosen = DateTime.Today.AddDays(1);
            // DayOfWeek counts Sunday as 0, so (d + 6) % 7 is the number of days back to Monday:
            // Monday gives 0, Wednesday 2, Sunday 6.
            DateTime monday = chosen.AddDays(-(((int)chosen.DayOfWeek + 6) % 7));
            string week = site.Page("Calendar/CalendarWeek.aspx?currentDate=" + chosen.ToString("yyyy-MM-dd"), site.SignIn("teacher"));
            // Each day link must end in a quote, so a date that is only the prefix of a longer
            // value can't match.
            Assert.Contains("CalendarShow.aspx?currentDate=" + monday.ToString("yyyy-MM-dd") + "'", week);
            Assert.Contains("CalendarShow.aspx?currentDate=" + monday.AddDays(6).ToString("yyyy-MM-dd") + "'", week);
        }

        [Fact]
        public void Student_ViewsTheCommentsOfALearningMaterial()
        {
            CookieContainer student = site.SignIn("student");
            const string list = "StudentCenter/LearningData/LearningDataList.aspx?CourseID=1";
            // The first material link of course 1's list, quoted with single quotes and relative
            // to the LearningData folder.
            string material = "StudentCenter/LearningData/" + WebUtility.HtmlDecode(Regex.Match(site.Page(list, student), "href='(LearningData.aspx\\?[^']*)'").Groups[1].Value);
            string page = site.Page(material, student);

            // 查看评论 posts the page, as a browser does, to the page that the button names
            string action = WebUtility.HtmlDecode(Regex.Match(page, "WebForm_DoPostback\\(&quot;Bulletin1\\$BtnView&quot;,&quot;&quot;,&quot;(.*?)&quot;").Groups[1].Value);
            string previous = Regex.Match(page, "name=\"__PREVIOUSPAGE\" id=\"__PREVIOUSPAGE\" value=\"([^\"]*)\"").Groups[1].Value;
            // The post goes to the page named in the button's postback options, resolved against
            // the material page, and carries __PREVIOUSPAGE copied from the form as a browser's
            // cross-page post does.
            string comments = site.Page(new Uri(new Uri("http://site/" + material), action).PathAndQuery.TrimStart('/'), student,
                SiteFixture.Form(page, "__PREVIOUSPAGE", previous, "Bulletin1$BtnView", "查看评论"));
            Assert.Contains("id=\"ctl00_ContentPlaceHolder1_gwComments\"", comments);
        }

        [Fact]
        public void Teacher_OpensHisAddressBook_WithoutTheStudentsAds()
        {
            string teachers = site.Page("Address/AddLeft.aspx", site.SignIn("teacher"));
            Assert.Contains("我的学生", teachers);
            Assert.DoesNotContain("考试辅导", teachers);
            // The same left frame is asked for by both roles, so the difference comes from the
            // signed-in account alone.
            Assert.Contains("考试辅导", site.Page("Address/AddLeft.aspx", site.SignIn("student")));
        }
    }
}
