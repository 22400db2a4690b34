/*
 * Drives the administrator's search of a course's coursewares on the running site. SearchCourse
 * checks that the menu links to the search, searches course 2841 and returns the address of one of
 * the result page's links, which each test then follows. One test registers a new courseware,
 * first posting an empty form to get the missing-name alert, then finds it in both searches. The
 * other publishes a seeded courseware to the course and finds it listed. Both tests share the
 * SiteFixture of the Site collection, so they run against the same site and database.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The administrator reaches the search of a course's coursewares from his
    /// menu, and from its links registers a courseware for the course and publishes coursewares to it.
    /// </summary>
    [Collection("Site")]
    public class CoursewareRegisterAndPublishTests
    {
        readonly SiteFixture site;

        public CoursewareRegisterAndPublishTests(SiteFixture site)
        {
            this.site = site;
        }

        const string Search = "Admin/CoursewareManager/Search/CoursewareSearchByCourse.aspx";

        // the search page opened from the administration's menu, searched for course 2841 (大学英语),
        // and the address of its link of that caption
        string SearchCourse(CookieContainer admin, string caption, out string page)
        {
            // The search must be linked from the administration's left menu. The closing quote in
            // the pattern keeps a longer address that starts the same way from passing.
            Assert.Contains("/" + Search + "\"", site.Page("Adminr/Left.aspx", admin));
            string opened = site.Page(Search, admin);
            Assert.Contains("<option value=\"2841\">大学英语</option>", opened);
            // Posting the fetched page with the course chosen runs the search. The result page is
            // handed out through page so that a test can post it again later and search once more.
            page = site.Post(Search, admin, opened, "ddlCourse", "2841", "btnSearch", "查询");
            // The href is HTML-encoded in the page, where an & in a query shows as &amp;, so it is
            // decoded before use. The leading slash stays outside the group, so the address is
            // relative to the site root like every other address here.
            string link = WebUtility.HtmlDecode(Regex.Match(page, "href=\"/([^\"]*)\">" + caption + "</a>").Groups[1].Value);
            // Checks that the link found is the one for the searched course.
            Assert.EndsWith("?courseid=2841", link);
            return link;
        }

        [Fact]
        public void Register_ACoursewareForTheCourse_IsFoundByTheSearch()
        {
            CookieContainer admin = site.SignInAdministrator();
            string page, register = SearchCourse(admin, "登记课件", out page);
            string name = SiteFixture.Unique("第二讲");

            string form = site.Page(register, admin);
            Assert.Contains("<option value=\"01\">网页课件</option>", form);
            // The check boxes of the format and category lists are numbered, so the names of the
            // HTML and 讲授 boxes are read from the form rather than assumed. Each is then posted
            // with a value, which checks it.
            string format = Regex.Match(form, "name=\"(cblFormat\\$\\d+)\"[^>]*/><label[^>]*>HTML<").Groups[1].Value;
            string category = Regex.Match(form, "name=\"(cblCategory\\$\\d+)\"[^>]*/><label[^>]*>讲授<").Groups[1].Value;
            // A first post without a name must be refused with the name alert. The real save posts
            // the original form again, not this refused page.
            string empty = site.Post(register, admin, form, "btnSave", "登记");
            Assert.Contains("alert('请输入课件名称！')", empty);
            string saved = site.Post(register, admin, form, "txtCoursewareName", name, "ddlUniversity", "10999", "ddlState", "1", "ddlType", "01",
                "ddlFrom", "01", format, "01", category, "01", "txtLocation", "Lms/CourseWare/C001/lesson01.htm", "txtDuration", "2",
                "txtPrelectorName", "张老师", "btnSave", "登记");
            Assert.Matches("alert\\('课件登记成功！课件ID：\\d+'\\)", saved);

            // the courseware search finds it with its type and format
            const string all = "Admin/CoursewareManager/Search/CoursewareSearch.aspx";
            // The general courseware search lists the new courseware by name, with university
            // 10999 and the type and format codes that were just posted.
            Assert.Contains("<td>" + name + "</td><td>10999</td><td>01</td><td>01</td>",
                site.Post(all, admin, site.Page(all, admin), "CwSearchCond1$txtCwName", name, "btnSearch", "查询"));
            // The earlier result page is posted again to rerun the course search, which must now
            // show the registered courseware as published.
            string found = site.Post(Search, admin, page, "ddlCourse", "2841", "btnSearch", "查询");
            Assert.Matches("<td>" + name + "</td><td>演示大学</td><td>\\s*网页课件\\s*</td><td>\\s*</td><td>\\s*已发布\\s*</td>", found);
        }

        [Fact]
        public void Publish_ACheckedCourseware_IsListedForTheCourse()
        {
            CookieContainer admin = site.SignInAdministrator();
            string page, publish = SearchCourse(admin, "发布课件", out page);
            // The seeded lesson must not be listed for course 2841 beforehand, so the last
            // assertion shows that the publication added it.
            Assert.DoesNotContain("<td>第一讲 计算机基础知识</td>", page);

            string list = site.Post(publish, admin, site.Page(publish, admin), "CwSearchCond1$txtCwName", "计算机基础", "btnSearch", "查询");
            // Grid check boxes are named by row (ctlNN), so the seeded lesson's box is found by
            // the cell that follows it. Assert.NotEmpty fails when that row is missing.
            string box = Regex.Match(list, "name=\"(gw_Courseware\\$ctl\\d+\\$chk_select)\" /></td><td>第一讲 计算机基础知识</td>").Groups[1].Value;
            Assert.NotEmpty(box);
            // Publishing with no box checked must bring the choose-a-courseware alert. Both posts
            // start from the same list page, so the second one is not affected by the first.
            Assert.Contains("alert('请选择要发布的课件！')", site.Post(publish, admin, list, "btnPromulgate", "发布"));
            Assert.Contains("alert('发布成功！')", site.Post(publish, admin, list, box, "on", "btnPromulgate", "发布"));

            string found = site.Post(Search, admin, page, "ddlCourse", "2841", "btnSearch", "查询");
            Assert.Matches("<td>第一讲 计算机基础知识</td><td>演示大学</td>.*?已发布", found);
        }
    }
}
