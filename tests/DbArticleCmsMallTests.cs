using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Issue 25 on the running site: the teacher's articles, the CMS posts, the points mall, the
    /// usual-performance score rates and the report pages, each job done as a person does it.
    /// </summary>
    [Collection("Site")]
    public class DbArticleCmsMallTests
    {
        readonly SiteFixture site;

        public DbArticleCmsMallTests(SiteFixture site)
        {
            this.site = site;
        }

        string Open(string page, CookieContainer cookies)
        {
            return SiteFixture.Text(SiteFixture.Get(site.BaseUrl + page, cookies));
        }

        string Post(string page, CookieContainer cookies, string html, params string[] fields)
        {
            return SiteFixture.Text(SiteFixture.Get(site.BaseUrl + page, cookies, SiteFixture.Form(html, fields)));
        }

        static string Value(string page, string name)
        {
            return WebUtility.HtmlDecode(Regex.Match(page, "value=\"([^\"]*)\" name=\"" + Regex.Escape(name) + "\"").Groups[1].Value);
        }

        [Fact]
        public void Teacher_PublishesAnArticleToTheCourse_AndTheStudentFindsAndReadsIt()
        {
            string title = "期中考试安排" + DateTime.Now.Ticks.ToString("x");
            CookieContainer teacher = site.SignIn("teacher");
            const string write = "TeacherCenter/ArticlePublish/Article.aspx?ArticleColumn=C01";
            string page = Open(write, teacher);
            string written = Post(write, teacher, page, "MainHead", title, "Brief", "考试的时间和地点", "BeginDate", Value(page, "BeginDate"),
                "EndDate", Value(page, "EndDate"), "IsOpen", "0", "IsTop", "0", "InfoLevel", "1", "IsComment", "0", "Author", "张老师",
                "DeleteDays", "30", "Edit", "<p>第十周周六上午九点，三号楼</p>", "btnPublish", "发布为课程资讯");
            string articleID = Regex.Match(written, @"ArticlePublish\.aspx\?ArticleID=(\d+)&IsOpen=0").Groups[1].Value;
            Assert.NotEqual("", articleID);

            // the course is chosen among the teacher's courses, then the article is published
            string publish = "TeacherCenter/ArticlePublish/ArticlePublish.aspx?ArticleID=" + articleID + "&IsOpen=0";
            page = Open(publish, teacher);
            Assert.Contains("<td>计算机应用基础</td>", page);
            string course = Regex.Match(page, "name=\"([^\"]*gw_Course[^\"]*chkOption)\"").Groups[1].Value;
            page = Post(publish, teacher, page, course, "on", "ctl00$ContentPlaceHolder1$btnAdd", "增加发送课程");
            Assert.Matches("name=\"[^\"]*gw_SendObject[^\"]*chk_select\"[^<]*</td><td>计算机应用基础</td>", page);

            Post(publish, teacher, page, "ctl00$ContentPlaceHolder1$btnPublish", "发布");

            // the course's article list is kept in the cache (BizCache.Article) that the
            // administration's cache page clears
            string cache = Open("Admin/CacheManager/Default.aspx", null);
            string item = Regex.Match(cache, "name=\"([^\"]*chkSelect)\"[^<]*</td><th scope=\"row\">\\d+</th><td>Article</td>").Groups[1].Value;
            Assert.Contains("操作完成！", Post("Admin/CacheManager/Default.aspx", null, cache, item, "on", "btnDelete", "x"));

            CookieContainer student = site.SignIn("student");
            string list = Open("StudentCenter/CourseBulletin/ArticleForAllList.aspx?CourseID=1", student);
            string sendObjectID = Regex.Match(list, @"Bulletin\.aspx\?SendObjectID=(\d+)&amp;CourseID=1' target=""_blank"">" + title + "</a>").Groups[1].Value;
            Assert.NotEqual("", sendObjectID);
            string article = Open("StudentCenter/CourseBulletin/Bulletin.aspx?SendObjectID=" + sendObjectID + "&CourseID=1", student);
            Assert.Contains("<h3>" + title + "</h3>", article);
            Assert.Contains("<div><p>第十周周六上午九点，三号楼</p></div>", article);
        }

        [Fact]
        public void Administrator_WritesAPost_FindsItInItsCatalogsList_AndOnThePostsPage()
        {
            string title = "平台升级通知" + DateTime.Now.Ticks.ToString("x");
            CookieContainer admin = site.SignInAdministrator();
            string manager = Open("Admin/CMS/CreateManager.aspx", admin);
            string add = WebUtility.HtmlDecode(Regex.Match(manager, "id=\"[^\"]*btnAdd\" href=\"(Edit\\.aspx[^\"]*)\"").Groups[1].Value);
            Assert.Equal("Edit.aspx?CatalogID=2&PostID=0", add);

            const string p = "ctl00$ContentPlaceHolder1$";
            string page = Open("Admin/CMS/" + add, admin);
            string list = Post("Admin/CMS/" + add, admin, page, p + "PostTitle", title, p + "txtSummary", "本周六凌晨升级", p + "txtOrder", "5",
                p + "ddlPostType", "1", p + "txtImageUrl", "", p + "BeginTime", DateTime.Today.ToString("yyyy-MM-dd"),
                p + "EndTime", DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd"), p + "Editor1", "<p>升级期间暂停服务</p>", p + "btnSave", "保存");

            // saved, the post is listed among the catalog's posts being written
            string postID = Regex.Match(list, @"News\.aspx\?postid=(\d+)"" target=""_blank"">" + title + "</a>").Groups[1].Value;
            Assert.NotEqual("", postID);
            string shown = Open("Admin/CMS/PostView.aspx?CatalogID=2&PostID=" + postID, admin);
            Assert.Contains("<span id=\"Post1_PostTitle\">" + title + "</span>", shown);
            Assert.Contains("<span id=\"Post1_PostSummary\">本周六凌晨升级</span>", shown);
            Assert.Contains("<span id=\"Post1_PostConent\"><p>升级期间暂停服务</p></span>", shown);
        }

        [Fact]
        public void Student_ExchangesAResourceThatTheAdministratorPutsUp_AndItsPriceLeavesThePoints()
        {
            string name = "英语听力训练" + DateTime.Now.Ticks.ToString("x");
            CookieContainer admin = site.SignInAdministrator();
            const string editor = "Admin/ExResource/ResourceEditor.aspx", info = "ctl00$ContentPlaceHolder1$ResourceInfo1$";
            string page = Open(editor, admin);
            string saved = Post(editor, admin, page, info + "txtResourceName", name, info + "txtLocation", "/Resource/listening.mp3",
                info + "txtResourceDesc", "听力训练材料", info + "txtRExPointsScore", "30",
                info + "ddlResType", Regex.Match(page, "ddlResType\">\\s*<option[^>]*value=\"([^\"]*)\"").Groups[1].Value,
                info + "ddlResFrom", Regex.Match(page, "ddlResFrom\">\\s*<option[^>]*value=\"([^\"]*)\"").Groups[1].Value,
                info + "ddlFormat", Regex.Match(page, "ddlFormat\">\\s*<option[^>]*value=\"([^\"]*)\"").Groups[1].Value,
                info + "RadioButtonList1", "1", info + "btnSave", "保存");
            Assert.Contains("保存成功", saved);

            CookieContainer student = site.SignIn("student");
            Assert.Contains("<span id=\"PointsBalance\">200</span>", Open("StudentCenter/Behavior/Mall/MyPoints.aspx", student));
            const string mall = "StudentCenter/Behavior/Mall/ExchangeResource.aspx";
            page = Post(mall, student, Open(mall, student), "txtResourceName", name, "btnSearch", "查询");
            string confirm = Regex.Match(page, "<td>" + name + "</td><td>30</td>.*?__doPostBack\\(&#39;([^&]*lbtnConfirm)&#39;", RegexOptions.Singleline).Groups[1].Value;
            Assert.NotEqual("", confirm);
            Assert.Contains("兑换资源成功", Post(mall, student, page, "__EVENTTARGET", confirm, "__EVENTARGUMENT", ""));

            string points = Open("StudentCenter/Behavior/Mall/MyPoints.aspx", student);
            Assert.Contains("<span id=\"ExchangedPoints\">30</span>", points);
            Assert.Contains("<span id=\"PointsBalance\">170</span>", points);
            string history = Open("StudentCenter/Behavior/Mall/ExchangeHistory.aspx", student);
            Assert.Contains("剩余积分：170分", history);
            Assert.Contains("<td>" + name + "</td><td>30</td>", history);
            Assert.Contains("<td>" + name + "</td>", Open("StudentCenter/Behavior/Mall/MyResource.aspx", student));
        }

        [Fact]
        public void Teacher_ListsTheCourseRatesOfTheBatch_AndAsksForTheCourseToBeComputed()
        {
            CookieContainer teacher = site.SignIn("teacher");
            const string rates = "TeacherCenter/Pts/RateView.aspx?BatchID=1";
            string page = Open(rates, teacher);
            Assert.Contains("平时成绩详细信息－－本学期平时成绩", page);
            Assert.Matches("value=\"1\" />\\s*</td><td><span title='在线作业：30%[^']*'>计算机应用基础</span></td><td>100</td><td>60</td><td>未计算</td><td>无</td>", page);

            string compute = Regex.Match(page, "__doPostBack\\(&#39;([^&]*LinkButtonCompute)&#39;").Groups[1].Value;
            Assert.Contains("总评计算任务已发出", Post(rates, teacher, page, "__EVENTTARGET", compute, "__EVENTARGUMENT", ""));
            Assert.Contains(">计算机应用基础</span></td><td>100</td><td>60</td><td>未计算</td><td>有</td>", Open(rates, teacher));
        }

        [Fact]
        public void ReportPages_MoveAFolderDown_AndGrantAReportThatTheTeachersListThenShows()
        {
            CookieContainer teacher = site.SignIn("teacher");
            const string roots = "TeacherCenter/LMSReports/Admin/ReportRootList.aspx";
            string page = Open(roots, teacher);
            Assert.Matches(">教学情况统计</a>.*>学习情况统计</a>", Regex.Replace(page, "\\s+", " "));
            page = Post(roots, teacher, page, "GridView1$ctl02$ImageButton2.x", "4", "GridView1$ctl02$ImageButton2.y", "4");
            Assert.Matches("<td>1</td><td><a [^>]*>学习情况统计</a>.*<td>2</td><td><a [^>]*>教学情况统计</a>", Regex.Replace(page, "\\s+", " "));

            const string grant = "TeacherCenter/LMSReports/Admin/ReportAddForUserRole.aspx?RoleID=02";
            page = Open(grant, teacher);
            string report = Regex.Match(page, "name=\"([^\"]*CheckBox2)\" />(?:<label[^>]*>)作业提交统计<").Groups[1].Value;
            Assert.NotEqual("", report);
            Post(grant, teacher, page, report, "on", "ReportAddForUserRole1$Button2", "<< 授权");

            string reports = Open("TeacherCenter/LMSReports/Default.aspx", teacher);
            Assert.Contains("href=\"Admin/Reportbanner.aspx?ReportPath=%2fLMS%2fHomeworkSubmit\" target=\"Main\">作业提交统计</a>", reports);
            Assert.Contains(">课程点击统计</a>", reports);
            Assert.DoesNotContain(">学生登录统计</a>", reports);
        }
    }
}
