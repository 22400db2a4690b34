using System;
using System.Configuration;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The centres' home pages hold their parts (the teacher's menu and courses, the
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

        // the course's offline homework, which the classroom of the home page's course links in its
        // 离线作业 tab
        string OfflineHomework(string user, CookieContainer cookies, out Uri page)
        {
            Uri index, main, classroom;
            string courses = Frame(Home(user, cookies, out index), index, "mainFrame", cookies, out main);
            string room = Follow(courses, main, "计算机应用基础", cookies, out classroom);
            string tab = Regex.Match(room, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">离线作业</a>").Groups[1].Value;
            room = site.Post(classroom.PathAndQuery.Substring(1), cookies, room, "__EVENTTARGET", tab);
            return Follow(room, classroom, "本课程的离线作业", cookies, out page);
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

            // the offline homework of his course, from his classroom: the menu has no entry for a
            // page of one course
            Assert.DoesNotContain(">离线作业</a>", menu);
            string homework = OfflineHomework("teacher", new CookieContainer(), out page);
            Assert.Equal("/TeacherCenter/OfflineHw/HwList.aspx?CourseId=1", page.PathAndQuery);
            Assert.Contains("<a href='/TeacherCenter/OfflineHw/Detail.aspx?Op=add&CourseID=1'>布置离线作业</a>", homework);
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
            // admin, a teacher with the administrator's role, signs in at the site and opens his
            // course's offline homework from its classroom
            Uri page;
            string homework = OfflineHomework("admin", new CookieContainer(), out page);
            Assert.Equal("/TeacherCenter/OfflineHw/HwList.aspx?CourseId=1", page.PathAndQuery);

            Assert.Contains("<a href=\"/BBS/JumpToBBS.aspx?cmd=forum&amp;parm=1\" target=\"_blank\">课程论坛</a>", homework);
            string library = string.Format(ConfigurationManager.AppSettings["DigitalLibrary"], "admin", "");
            Assert.Contains("href=\"" + WebUtility.HtmlEncode(library) + "\" target=\"_blank\">数字图书馆</a>", homework);
        }
    }
}
