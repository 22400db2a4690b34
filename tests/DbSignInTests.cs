/*
 * Drives the running site over HTTP to check sign-in for each seeded account at Login.aspx, the
 * refusal of a wrong password, the administrator's other login page, a second sign-in from saved
 * cookies, and the paging of an administration list. Each test gets the shared SiteFixture of the
 * "Site" collection, whose SignIn, Page, Get and GetNoRedirect helpers send a CookieContainer with
 * each request, so a session made by one request is seen by a later one only when the same
 * container is passed. Form builds a post body from a fetched page and the name-value pairs given.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The site on its database (the SQL Server stand-in over MariaDB, Seed.sql's
    /// accounts): signing in at Login.aspx, and a paged list of the administration read back after
    /// an add.
    /// </summary>
    [Collection("Site")]
    public class DbSignInTests
    {
        /// <summary>
        /// Shared by every test in the collection, so rows added by one test stay in the database
        /// for the others.
        /// </summary>
        readonly SiteFixture site;

        public DbSignInTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Each row gives the account, the page its sign-in script sends the top window to, the top
        /// frame's src as the home page writes it, that frame's path from the site root, and a text
        /// expected in that frame.
        /// </summary>
        [Theory]
        [InlineData("admin", "TeacherCenter/Index.aspx", "Top.aspx", "TeacherCenter/Top.aspx", "<div class='systemlogoTe'>教师中心</div>")]
        [InlineData("teacher", "TeacherCenter/Index.aspx", "Top.aspx", "TeacherCenter/Top.aspx", "<div class='systemlogoTe'>教师中心</div>")]
        [InlineData("student", "StudentCenter/Index.aspx", "top.aspx", "StudentCenter/top.aspx", "导学论坛")]
        public void Account_SignsInWith123456_AndLandsOnItsHomePageWithItsMenu(string userName, string homePage, string topFrame, string top, string menu)
        {
            // A new container per case keeps one account's session cookie out of the next case.
            var cookies = new CookieContainer();
            string answer = site.SignIn(cookies, userName, "123456");
            // Success is a script that moves the whole window, not an HTTP redirect, so it is read
            // from the answer's text.
            Assert.Contains("window.top.location = '/" + homePage + "'", answer);

            // The src is relative to the centre's folder, which is why topFrame and top differ by
            // that folder; the student centre writes it in lower case.
            Assert.Contains("src=\"" + topFrame + "\"", SiteFixture.Text(SiteFixture.Get(site.BaseUrl + homePage, cookies)));
            string page = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + top, cookies));
            Assert.Contains(menu, page);
            Assert.Contains("Calendar/CalendarIndex.aspx?currentDate=", page);
        }

        [Fact]
        public void WrongPassword_IsRefused_AndLeavesNoSession()
        {
            var cookies = new CookieContainer();
            // The student account with the wrong password.
            string answer = site.SignIn(cookies, "student", "654321");
            Assert.Contains("alert(\"用户名或密码错误！\")", answer);
            Assert.DoesNotContain("window.top.location", answer);

            // the student centre's pages send a visitor without a session to the sign-in
            using (HttpWebResponse left = SiteFixture.GetNoRedirect(site.BaseUrl + "StudentCenter/left.aspx", cookies))
            {
                // A 302 to /Login.htm shows that the failed attempt left no session in the
                // container.
                Assert.Equal(HttpStatusCode.Found, left.StatusCode);
                Assert.EndsWith("/Login.htm", left.Headers["Location"]);
            }
        }

        // the administrator signs in at the other login page with the same name, password and digits
        [Fact]
        public void Administrator_SignsInAtTheOtherLoginPage_AndReachesHisMenu()
        {
            CookieContainer admin = site.SignInAdministrator("Admin/LoginCyriFen.aspx");
            // The menu page under the name as it stands lists this link only after the
            // administrator's sign-in has been accepted.
            Assert.Contains("Mall_e_PointUnit.aspx", site.Page("Adminr/Left.aspx", admin));
        }

        // the saved name and password, which the next visit fills in, sign in again
        [Fact]
        public void SavedNameAndPassword_FilledInOnTheNextVisit_SignIn()
        {
            var cookies = new CookieContainer();
            // The GET supplies the hidden fields, such as the view state, that the post must carry
            // back.
            string page = site.Page("Login.aspx", cookies);
            // The link button posts back through __EVENTTARGET; ticking chkIsSaveUserInfo asks the
            // site to store the name and password in cookies.
            Assert.Contains("window.top.location = '/StudentCenter/Index.aspx'", site.Page("Login.aspx", cookies,
                SiteFixture.Form(page, "__EVENTTARGET", "lbtnLogin", "txtUserName", "student", "txtPassword", "123456", "chkIsSaveUserInfo", "on")));

            var later = new CookieContainer();
            // Only the two saved cookies are copied, not the session cookie, so the next visit
            // starts a new session.
            foreach (Cookie saved in cookies.GetCookies(new Uri(site.BaseUrl)))
                if (saved.Name == "LoginName" || saved.Name == "Password") later.Add(saved);
            page = site.Page("Login.aspx", later);
            // The inner match picks the txtPassword input tag and the outer one reads its value
            // attribute; either match failing gives an empty string.
            string password = Regex.Match(Regex.Match(page, "<input[^>]*name=\"txtPassword\"[^>]*>").Value, "value=\"([^\"]*)\"").Groups[1].Value;
            Assert.NotEqual("", password);
            Assert.Contains("window.top.location = '/StudentCenter/Index.aspx'", site.Page("Login.aspx", later,
                SiteFixture.Form(page, "__EVENTTARGET", "lbtnLogin", "txtUserName", "student", "txtPassword", password)));
        }

        /// <summary>
        /// Adds 21 rows through the administration form, then searches by this run's prefix and
        /// checks the first page and the total.
        /// </summary>
        [Fact]
        public void FunctionTypes_AddedOneByOne_AreListedAPageAtATime_WithTheirTotal()
        {
            // 21 types: one more than a page (GridPageSize 20), so the pager shows the total
            string prefix = "类型" + DateTime.Now.Ticks.ToString("x");
            // No cookies are sent: the add form is fetched here without any sign-in.
            string add = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "Admin/Site/FunctionType/view.aspx?op=add&id=0", null));
            // Suffixes 00 to 20 keep each name unique within the run; the test expects 00 to 19 on
            // the first page and 20 on the second.
            for (int i = 0; i < 21; i++)
            {
                string form = SiteFixture.Form(add, "UserControl1$txtTypeName", prefix + i.ToString("00"), "UserControl1$ddlOrderNO", "1",
                    "UserControl1$rblsStatus", "1", "btnAdd", "添加");
                // Each add answers with a 302, so GetNoRedirect reads the status instead of
                // following it.
                using (HttpWebResponse added = SiteFixture.GetNoRedirect(site.BaseUrl + "Admin/Site/FunctionType/view.aspx?op=add&id=0", null, form))
                    Assert.Equal(HttpStatusCode.Found, added.StatusCode);
            }

            var cookies = new CookieContainer();
            // The list's GET gives the form that the search is posted from.
            string list = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "Admin/Site/FunctionType/default.aspx", cookies));
            string found = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "Admin/Site/FunctionType/default.aspx", cookies,
                SiteFixture.Form(list, "UserControl1$txtquery", prefix, "UserControl1$btn_Search", "查询")));
            // 21 rows at 20 a page gives two pages.
            Assert.Contains("[第1页 / 共2页] [共21条记录]", found);
            // The hex tick prefix keeps rows from earlier runs out of the count, so exactly 20
            // rows are on this page.
            Assert.Equal(20, Regex.Matches(found, "<td>" + prefix + @"\d\d</td>").Count);
            Assert.Contains("<td>" + prefix + "19</td>", found);
            Assert.DoesNotContain("<td>" + prefix + "20</td>", found);

            // the key in a row opens that row
            string id = Regex.Match(found, @"<td>(\d+)</td><td>" + prefix + "00</td>").Groups[1].Value;
            // The key is the cell just before the 00 row's name cell; op=view opens that one row.
            string row = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "Admin/Site/FunctionType/view.aspx?op=view&id=" + id, null));
            Assert.Contains(">" + prefix + "00</span>", row);
        }
    }
}
