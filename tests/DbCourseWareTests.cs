/*
 * Does jobs of the courseware area on the site: a type added to and edited in its dictionary, a
 * video advertisement tied to course 1, the student playing a seeded courseware, and 21 extended
 * resources searched a page at a time. Some user controls sit on no page. Host wraps such a
 * control in a temporary .aspx in the web root, which Scratch requests once and then deletes.
 * stamp, taken from the clock for each test instance, makes names new on each run. scratches
 * numbers the temporary pages within an instance.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The jobs of the courseware, extended resource and SCORM area on the site's
    /// database, each done as a person does it through the running site.
    /// </summary>
    [Collection("Site")]
    public class DbCourseWareTests
    {
        readonly SiteFixture site;
        /// <summary>
        /// Hexadecimal ticks from when the instance was made. They keep this run's names apart from
        /// rows that earlier runs left in the database.
        /// </summary>
        readonly string stamp = DateTime.Now.Ticks.ToString("x");
        /// <summary>
        /// Counter that gives each temporary page of an instance its own file name.
        /// </summary>
        int scratches;

        public DbCourseWareTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// A page of the test's own in the web root (a control that no page holds), removed once
        /// it was requested.
        /// </summary>
        string Scratch(string view, string query, CookieContainer cookies)
        {
            // Each name is made from the stamp and the counter, so the second page of an instance
            // ends in _1.aspx.
            string name = "_dbcourseware_" + stamp + "_" + scratches++ + ".aspx";
            string file = Path.Combine(SiteFixture.WebRoot, name);
            // The Page directive makes the markup a C# page, which the site compiles when it is
            // requested.
            File.WriteAllText(file, "<%@ Page Language=\"C#\" %>" + view);
            try
            {
                // The query is appended to the file name, so the hosted control reads it as its
                // page's query string.
                return site.Page(name + query, cookies);
            }
            finally
            {
                // Deleting in finally removes the file even when the request throws.
                File.Delete(file);
            }
        }

        string Host(string control, string query, CookieContainer cookies)
        {
            // Registers the control under the tag t:C and places it inside a server form, which
            // controls with postbacks need in order to render.
            return Scratch("<%@ Register Src=\"" + control + "\" TagName=\"C\" TagPrefix=\"t\" %>"
                + "<html><body><form runat=\"server\"><t:C ID=\"C1\" runat=\"server\" /></form></body></html>", query, cookies);
        }

        [Fact]
        public void CoursewareType_AddedInItsDictionary_IsListed_AndEdited()
        {
            const string url = "Admin/CoursewareManager/Dictionary/CwType.aspx", view = "Dictionary1$DetailsView1";
            // The last six hex digits give a short code: T followed by six characters.
            string code = "T" + stamp.Substring(stamp.Length - 6);
            var cookies = new CookieContainer();
            string page = site.Page(url, cookies);
            // If the details view is not yet in insert mode, its New link is shown. Posting that
            // event first switches it to the empty insert form.
            if (page.Contains("New$0")) page = site.Page(url, cookies, SiteFixture.Form(page, "__EVENTTARGET", view, "__EVENTARGUMENT", "New$0"));
            // The details view names its fields by position, ctl01 to ctl03. ctl04 is posted as
            // the event target that inserts the row.
            site.Page(url, cookies, SiteFixture.Form(page, "__EVENTTARGET", view + "$ctl04",
                view + "$ctl01", code, view + "$ctl02", "录像课件", view + "$ctl03", "新增"));
            // The list is fetched again, so the assertion checks what was stored and not the
            // insert's reply.
            string added = site.Page(url, cookies);
            Assert.Contains("<td>" + code + "</td><td>录像课件</td><td>新增</td>", added);

            // The row index depends on how many types already exist, so the Select$n argument is
            // read from the postback link beside the code.
            string row = Regex.Match(added, @"(Select\$\d+)&#39;\)"">选择</a></td><td>" + code + "<").Groups[1].Value;
            string selected = site.Page(url, cookies, SiteFixture.Form(added, "__EVENTTARGET", "Dictionary1$GridViewList", "__EVENTARGUMENT", row));
            // Selecting the row shows it in the details view. Its Edit$n link is then posted to
            // switch to edit mode.
            string edit = Regex.Match(selected, @"DetailsView1&#39;,&#39;(Edit\$\d+)").Groups[1].Value;
            string editing = site.Page(url, cookies, SiteFixture.Form(selected, "__EVENTTARGET", view, "__EVENTARGUMENT", edit));
            Assert.Contains("value=\"" + code + "\"", editing);
            string edited = site.Page(url, cookies, SiteFixture.Form(editing, "__EVENTTARGET", view + "$ctl04",
                view + "$ctl01", code, view + "$ctl02", "视频课件", view + "$ctl03", "改过"));
            Assert.Contains("<td>" + code + "</td><td>视频课件</td><td>改过</td>", edited);
            // The old name must be gone, which shows that the edit changed the row rather than
            // adding another one.
            Assert.DoesNotContain("录像课件", edited);
        }

        [Fact]
        public void VideoAdvertisement_Added_IsSetForTheSeededCourse()
        {
            CookieContainer admin = site.SignInAdministrator();
            string title = "飞字" + stamp;
            const string detail = "Admin/CoursewareManager/VideoAds/VideoAdsDetail.aspx?VideoAdsType=2";
            string saved = site.Page(detail, admin, SiteFixture.Form(site.Page(detail, admin), "AdsEditer1$txtTitle", title,
                "AdsEditer1$FlyWordEditer1$txtFlyWord", "欢迎学习本课程", "AdsEditer1$btnSave", "保存"));
            Assert.Contains("保存数据成功！", saved);

            // the advertisements' list (a control that no page holds) links to the setting of its courses
            string ads = Host("~/Admin/CoursewareManager/VideoAds/Controls/AdsList.ascx", "", admin);
            // Singleline lets the match run across lines from the title's cell to the link that
            // sets its courses.
            string id = Regex.Match(ads, "<td>" + title + "</td>.*?SetCoursesForAds.aspx\\?VideoAdsID=(\\d+)", RegexOptions.Singleline).Groups[1].Value;
            string url = "Admin/CoursewareManager/VideoAds/SetCoursesForAds.aspx?VideoAdsID=" + id;
            string set = site.Page(url, admin);
            Assert.Contains(">" + title + "</span>", set);
            // The PC row of the fly-word terminal grid is found by its cell. Its check box and its
            // location radio list share the row's name prefix.
            string pc = Regex.Match(set, @"name=""(FlyWordPosition1\$gv_TerminalPoint\$ctl\d+)\$cbFlyWord"" /></td><td>PC</td>").Groups[1].Value;

            string found = site.Page(url, admin, SiteFixture.Form(set, "CourseSearchCond1$ddlUniversity", "", "CourseSearchCond1$txtCourseName", "计算机",
                "btnSearch", "查询课程"));
            // The seeded course is the list item with value 1 and the caption 计算机应用基础.
            string course = Regex.Match(found, @"name=""(CourseList1\$cblCourse\$\d+)"" value=""1"" /><label[^>]*>计算机应用基础<").Groups[1].Value;
            Assert.NotEmpty(course);
            // One save switches the PC terminal on, sets its location and checks the course.
            string done = site.Page(url, admin, SiteFixture.Form(found, pc + "$cbFlyWord", "on", pc + "$rbl_FlyWordLocation", "2", course, "1",
                "btnSave", "保存"));
            Assert.Contains("成功关联课程！", done);
        }

        [Fact]
        public void Student_PlaysACoursewareOfTheSeededCourse_WhichTheTeachersListShows()
        {
            CookieContainer student = site.SignIn("student");
            string list = site.Page("StudentCenter/CourseWare/OpenCourseWareList.aspx?CourseID=1", student);
            Assert.Contains(">计算机应用基础</span>", list);
            string link = Regex.Match(list, "href='/(CourseWare/OpenCourseWareNew.aspx\\?coursewareid=1&courseid=1[^']*)' target=\"_blank\">第一讲 计算机基础知识</a>").Groups[1].Value;
            Assert.NotEmpty(link);
            // GetNoRedirect keeps the 302 response, so its Location can be checked before the
            // redirect is followed.
            using (HttpWebResponse played = SiteFixture.GetNoRedirect(site.BaseUrl + link, student))
            {
                Assert.Equal(HttpStatusCode.Found, played.StatusCode);
                // The player redirects to the courseware's file, with the student's name, the
                // course and user id 3 appended.
                Assert.EndsWith("/Lms/CourseWare/C001/lesson01.htm?username=student&courseid=1&userid=3", played.Headers["Location"]);
                // Location is resolved against the base URL and made root-relative, which is the
                // form site.Page takes.
                Assert.Contains("<title>第一讲 计算机基础知识</title>", site.Page(new Uri(new Uri(site.BaseUrl), played.Headers["Location"]).PathAndQuery.TrimStart('/'), student));
            }

            // the teacher centre's courseware list of a course (a control that no page holds)
            string teachers = Host("~/TeacherCenter/CourseWare/CourseWareList.ascx", "?CourseID=1", site.SignIn("teacher"));
            // The teacher's list links to the same player page for courseware 1 of course 1.
            Assert.Contains("OpenCourseWareNew.aspx?coursewareid=1&courseid=1&", teachers);
            Assert.Contains(">第一讲 计算机基础知识</a>", teachers);
        }

        [Fact]
        public void ExtendedResources_Added_AreFoundBySearch_APageAtATime()
        {
            // 21 resources: one more than a page (GridPageSize 20), so the pager shows the total
            CookieContainer admin = site.SignInAdministrator();
            const string editor = "Admin/ExResource/ResourceEditor.aspx", info = "ctl00$ContentPlaceHolder1$ResourceInfo1$";
            // Each name is the stamp plus a two-digit index from 00 to 20, so a search by the
            // stamp finds this run's resources.
            for (int i = 0; i < 21; i++)
            {
                string saved = site.Page(editor, admin, SiteFixture.Form(site.Page(editor, admin), info + "txtResourceName", "复习资料" + stamp + i.ToString("00"),
                    info + "txtLocation", "http://127.0.0.1/files/review.pdf", info + "txtResourceDesc", "期末复习", info + "txtRExPointsScore", "30",
                    info + "RadioButtonList1", "1", info + "btnSave", "保存"));
                Assert.Contains("课件信息保存成功！", saved);
            }

            const string search = "Admin/ExResource/ResourceSearch.aspx", cond = "ctl00$ContentPlaceHolder1$";
            // Only the name part, the stamp, narrows the search to this run.
            string found = site.Page(search, admin, SiteFixture.Form(site.Page(search, admin), cond + "txtResourceName", stamp,
                cond + "ddlResourceType", "", cond + "ddlResourceFrom", "", cond + "ddlResourceState", "-1", cond + "btnSearch", "查询"));
            Assert.Contains("[第1页 / 共2页] [共21条记录]", found);
            // The first page holds 20 of the 21 rows.
            Assert.Equal(20, Regex.Matches(found, "<td>复习资料" + stamp + @"\d\d</td><td>30</td><td>启用</td>").Count);
            // the newest first
            Assert.Contains("<td>复习资料" + stamp + "20</td>", found);
            // With the newest first, index 20 is on page one, and 00, the first one saved, moves
            // to page two.
            Assert.DoesNotContain("<td>复习资料" + stamp + "00</td>", found);
        }
    }
}
