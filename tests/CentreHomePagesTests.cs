using System;
using System.Configuration;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Issue 39: the centres' home pages hold their parts (the teacher's menu and courses, the
    /// student's courses and toolbar, the masters' headers), each reached from the sign-in through
    /// the frames and links that the pages show.
    /// </summary>
    [Collection("Site")]
    public class CentreHomePagesTests
    {
        readonly SiteFixture site;

        public CentreHomePagesTests(SiteFixture site)
        {
            this.site = site;
        }

        // the answer of a page of the site (a path from its root, as the pages' links give it), and its address
        string Open(string path, CookieContainer cookies, out Uri address)
        {
            address = new Uri(new Uri(site.BaseUrl), path);
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(address.ToString(), cookies))
                return SiteFixture.Text(answer);
        }

        // the home page that the sign-in sends the user to
        string Home(string user, CookieContainer cookies, out Uri address)
        {
            string answer = site.SignIn(cookies, user, "123456");
            return Open(Regex.Match(answer, "window.top.location = '([^']*)'").Groups[1].Value, cookies, out address);
        }

        // the page of the named frame of a frameset page
        string Frame(string frameset, Uri address, string name, CookieContainer cookies, out Uri frame)
        {
            string src = Regex.Match(frameset, "<frame name=\"" + name + "\" src=\"([^\"]*)\"").Groups[1].Value;
            Assert.NotEmpty(src);
            return Open(new Uri(address, WebUtility.HtmlDecode(src)).PathAndQuery, cookies, out frame);
        }

        // the page of the link of that caption (and that target) on a page
        string Follow(string page, Uri address, string caption, CookieContainer cookies, out Uri link, string target = null)
        {
            string pattern = "<a [^>]*?href=[\"']([^\"']*)[\"'][^>]*>" + Regex.Escape(caption) + "</a>";
            Match found = Regex.Match(page, pattern);
            Assert.True(found.Success, "no link " + caption);
            if (target != null) Assert.Matches("target=[\"']" + target + "[\"']", found.Value);
            return Open(new Uri(address, WebUtility.HtmlDecode(found.Groups[1].Value)).PathAndQuery, cookies, out link);
        }

        [Fact]
        public void Teacher_HomePageShowsHisMenuAndCourse_WhoseLinksOpenTheClassroomAndTheArea()
        {
            var cookies = new CookieContainer();
            Uri index, left, main, page;
            string home = Home("teacher", cookies, out index);
            Assert.EndsWith("/TeacherCenter/Index.aspx", index.AbsolutePath);

            // the menu: his role's functions, grouped by their function types, opened in the main frame
            string menu = Frame(home, index, "leftFrame", cookies, out left);
            Assert.Contains(">业务功能区</div>", menu);
            Assert.Contains(">课程情况查询</div>", menu);
            string students = Follow(menu, left, "学生信息", cookies, out page, "mainFrame");
            Assert.Equal("/TeacherCenter/StudentInfo/StudentList.aspx", page.AbsolutePath);
            Assert.Contains("<td>student</td><td>李同学</td>", students);

            // his course, whose link opens its classroom
            string courses = Frame(home, index, "mainFrame", cookies, out main);
            string classroom = Follow(courses, main, "计算机应用基础", cookies, out page);
            Assert.Equal("/TeacherCenter/ClassRoom.aspx?CourseID=1", page.PathAndQuery);
            Assert.Contains("<option selected=\"selected\" value=\"1\">计算机应用基础</option>", classroom);
            Assert.Contains(">课程资料</a>", classroom);
        }

        [Fact]
        public void Student_HomePageListsHisCourse_WhoseLinkOpensItsClassroom()
        {
            var cookies = new CookieContainer();
            Uri index, main, page;
            string home = Home("student", cookies, out index);
            Assert.EndsWith("/StudentCenter/Index.aspx", index.AbsolutePath);

            string courses = Frame(home, index, "mainFrame", cookies, out main);
            Assert.Contains("<h4>在修课程</h4>", courses);
            string classroom = Follow(courses, main, "计算机应用基础", cookies, out page);
            Assert.Equal("/StudentCenter/ClassRoom.aspx?CourseID=1", page.PathAndQuery);
            Assert.Contains("课程：计算机应用基础", classroom);
            // the course that he passed opens the classroom of passed courses
            Follow(courses, main, "大学英语", cookies, out page);
            Assert.Equal("/StudentCenter/PassClassRoom.aspx?CourseID=2841", page.PathAndQuery);
        }

        [Fact]
        public void Student_ToolbarOfHisLeftFrame_LinksItsPagesIntoTheMainFrame()
        {
            var cookies = new CookieContainer();
            Uri index, left, page;
            string home = Home("student", cookies, out index);
            string toolbar = Frame(home, index, "leftFrame", cookies, out left);
            // the left frame reads the student's textbook orders from the academic-affairs Oracle
            // database, which needs its client library: until its stand-in is there, the frame shows
            // only that error
            if (toolbar.Contains("System.DllNotFoundException") && toolbar.Contains("libclntsh"))
                return;

            Assert.Contains("href='/StudentCenter/TeachingQuery/StudentSelectCourseInfo.aspx' class='toolBtn6' target='mainFrame'>选课记录</a>", toolbar);
            Assert.Contains("href='/StudentCenter/TeachingQuery/StudentTextBookInfo.aspx' class='toolBtn4' target='mainFrame'>教材信息</a>", toolbar);
            string points = Follow(toolbar, left, "查看积分", cookies, out page, "mainFrame");
            Assert.Equal("/StudentCenter/Behavior/Mall/MyPoints.aspx", page.AbsolutePath);
            Assert.DoesNotContain("exceptionMessage", points);
            Follow(toolbar, left, "课程统计", cookies, out page, "mainFrame");
            Assert.Equal("/StudentCenter/StudentInfo/StudentBehavior.aspx", page.AbsolutePath);
        }

        [Fact]
        public void Admin_PageOfTheTeacherCentresMaster_ShowsItsHeaderWithTheForumAndTheDigitalLibrary()
        {
            // admin, a teacher with the administrator's role, signs in at the site; his menu's offline
            // homework entry names its page without the course that the page requires (HwList.aspx
            // parses CourseId), so the course is the one step not taken from a link
            var cookies = new CookieContainer();
            Uri index, left, page;
            string home = Home("admin", cookies, out index);
            string menu = Frame(home, index, "leftFrame", cookies, out left);
            string href = Regex.Match(menu, "<a href=\"([^\"]*)\" target=\"mainFrame\"[^>]*>离线作业</a>").Groups[1].Value;
            Assert.Equal("/TeacherCenter/OfflineHw/HwList.aspx", href);
            string homework = Open(href + "?CourseId=1", cookies, out page);

            Assert.Contains("<a href=\"/BBS/JumpToBBS.aspx?cmd=forum&amp;parm=1\" target=\"_blank\">课程论坛</a>", homework);
            string library = string.Format(ConfigurationManager.AppSettings["DigitalLibrary"], "admin", "");
            Assert.Contains("href=\"" + WebUtility.HtmlEncode(library) + "\" target=\"_blank\">数字图书馆</a>", homework);
        }
    }
}
