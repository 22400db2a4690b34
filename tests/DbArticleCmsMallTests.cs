/*
 * Drives the running site as people use it, through the shared SiteFixture: a test signs in as the
 * teacher, the student or the administrator, reads a page, posts its form back with chosen fields,
 * and pulls ids, control names and links out of the returned HTML with regular expressions to
 * reach the next page. Titles and names carry a hex tick suffix so that each run's rows can be
 * picked out of lists that earlier runs also filled. The article test clears the article cache
 * between publishing and reading. The catalog test runs in a separate AppDomain because it
 * overwrites a static connection string.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// On the running site: the teacher's articles, the CMS posts, the points mall, the
    /// usual-performance score rates and the report pages, each job done as a person does it.
    /// </summary>
    [Collection("Site")]
    public class DbArticleCmsMallTests
    {
        /// <summary>
        /// xUnit hands this fixture to every class in the "Site" collection, so one running site
        /// serves all of them, and the collection's tests do not run in parallel with each other.
        /// </summary>
        readonly SiteFixture site;

        public DbArticleCmsMallTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void Teacher_PublishesAnArticleToTheCourse_AndTheStudentFindsAndReadsIt()
        {
            // The tick count written in hex makes the title new on each run, so the student-list
            // regex at 113 matches only this run's article and not one left by an earlier run.
            string title = "第一章学习笔记" + DateTime.Now.Ticks.ToString("x");
            CookieContainer teacher = site.SignIn("teacher");
            // a learning data (C02) of the type 学习笔记; the course bulletins (C01) are the course test's
            const string write = "TeacherCenter/ArticlePublish/Article.aspx?ArticleColumn=C02";
            string page = site.Page(write, teacher);
            // BeginDate and EndDate are copied from the form's own prefilled values, so the
            // article keeps the dates the page proposes. The reply is expected to hold a link to
            // ArticlePublish.aspx carrying the new ArticleID and IsOpen=0.
            string written = site.Post(write, teacher, page, "MainHead", title, "Brief", "第一章的要点", "ArticleType", "1", "BeginDate", SiteFixture.Value(page, "BeginDate"),
                "EndDate", SiteFixture.Value(page, "EndDate"), "IsOpen", "0", "IsTop", "0", "InfoLevel", "1", "IsComment", "0", "Author", "张老师",
                "DeleteDays", "30", "Edit", "<p>计算机由运算器、控制器、存储器、输入和输出设备组成</p>", "btnPublish", "发布为课程资讯");
            // When nothing matches, Groups[1].Value is the empty string, so the NotEqual check on
            // the next line is what fails the test when the save did not produce the link.
            string articleID = Regex.Match(written, @"ArticlePublish\.aspx\?ArticleID=(\d+)&IsOpen=0").Groups[1].Value;
            Assert.NotEqual("", articleID);

            // the course is chosen among the teacher's courses, then the article is published
            string publish = "TeacherCenter/ArticlePublish/ArticlePublish.aspx?ArticleID=" + articleID + "&IsOpen=0";
            page = site.Page(publish, teacher);
            Assert.Contains("<td>计算机应用基础</td>", page);
            // The grid's checkbox names carry prefixes that the page generates, so the name is
            // found by pattern, and the first gw_Course checkbox on the page is the one that gets
            // ticked.
            string course = Regex.Match(page, "name=\"([^\"]*gw_Course[^\"]*chkOption)\"").Groups[1].Value;
            page = site.Post(publish, teacher, page, course, "on", "ctl00$ContentPlaceHolder1$btnAdd", "增加发送课程");
            Assert.Matches("name=\"[^\"]*gw_SendObject[^\"]*chk_select\"[^<]*</td><td>计算机应用基础</td>", page);

            // This posts back the page returned by the add step, so that page's form state, which
            // holds the added send object, goes with the publish button.
            site.Post(publish, teacher, page, "ctl00$ContentPlaceHolder1$btnPublish", "发布");

            // the course's article list is kept in the cache (BizCache.Article) that the
            // administration's cache page clears
            string cache = site.Page("Admin/CacheManager/Default.aspx", null);
            // The pattern finds the checkbox of the row whose name cell reads Article. The cache
            // page is requested and posted with no cookies.
            string item = Regex.Match(cache, "name=\"([^\"]*chkSelect)\"[^<]*</td><th scope=\"row\">\\d+</th><td>Article</td>").Groups[1].Value;
            Assert.Contains("操作完成！", site.Post("Admin/CacheManager/Default.aspx", null, cache, item, "on", "btnDelete", "x"));

            // The student reads the course list only after the cache has been cleared, so the list
            // that was cached before the article was published is not what the student sees.
            CookieContainer student = site.SignIn("student");
            string list = site.Page("StudentCenter/LearningData/LearningDataAllList.aspx?CourseID=1&ArticleType=0", student);
            // The ampersand appears as &amp; because the link is matched in the raw HTML, where
            // the query string is entity-encoded.
            string sendObjectID = Regex.Match(list, @"LearningData\.aspx\?SendObjectID=(\d+)&amp;CourseID=1' target=""_blank"">" + title + "</a>").Groups[1].Value;
            Assert.NotEqual("", sendObjectID);
            string article = site.Page("StudentCenter/LearningData/LearningData.aspx?SendObjectID=" + sendObjectID + "&CourseID=1", student);
            Assert.Contains("<h3>" + title + "</h3>", article);
            // The body is expected inside the div exactly as it was typed into the editor, with
            // its tags rendered and not escaped.
            Assert.Contains("<div><p>计算机由运算器、控制器、存储器、输入和输出设备组成</p></div>", article);
        }

        [Fact]
        public void Administrator_WritesAPost_FindsItInItsCatalogsList_AndOnThePostsPage()
        {
            string title = "平台升级通知" + DateTime.Now.Ticks.ToString("x");
            CookieContainer admin = site.SignInAdministrator();
            string manager = site.Page("Admin/CMS/CreateManager.aspx", admin);
            // HtmlDecode turns &amp; in the href back into &, so the next line compares against
            // the plain query string for catalog 2, the catalog the later CMS test also uses.
            string add = WebUtility.HtmlDecode(Regex.Match(manager, "id=\"[^\"]*btnAdd\" href=\"(Edit\\.aspx[^\"]*)\"").Groups[1].Value);
            Assert.Equal("Edit.aspx?CatalogID=2&PostID=0", add);

            // This is the name prefix of every control inside the master page's content
            // placeholder. Form fields must be posted under these full names, not under their
            // short ids.
            const string p = "ctl00$ContentPlaceHolder1$";
            string page = site.Page("Admin/CMS/" + add, admin);
            // Saving returns the catalog's list of posts being written, and the next regex reads
            // the new post's id from that list.
            string list = site.Post("Admin/CMS/" + add, admin, page, p + "PostTitle", title, p + "txtSummary", "本周六凌晨升级", p + "txtOrder", "5",
                p + "ddlPostType", "1", p + "txtImageUrl", "", p + "BeginTime", DateTime.Today.ToString("yyyy-MM-dd"),
                p + "EndTime", DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd"), p + "Editor1", "<p>升级期间暂停服务</p>", p + "btnSave", "保存");

            // saved, the post is listed among the catalog's posts being written
            string postID = Regex.Match(list, @"News\.aspx\?postid=(\d+)"" target=""_blank"">" + title + "</a>").Groups[1].Value;
            Assert.NotEqual("", postID);
            // The view page, opened with the id taken from the list, shows title, summary and body
            // in separate spans, so each field is checked on its own.
            string shown = site.Page("Admin/CMS/PostView.aspx?CatalogID=2&PostID=" + postID, admin);
            Assert.Contains("<span id=\"Post1_PostTitle\">" + title + "</span>", shown);
            Assert.Contains("<span id=\"Post1_PostSummary\">本周六凌晨升级</span>", shown);
            Assert.Contains("<span id=\"Post1_PostConent\"><p>升级期间暂停服务</p></span>", shown);
        }

        // a catalog is added, changed and deleted over the write connection: here the read
        // connection (a replica's) cannot even be opened
        [Fact]
        public void Catalog_IsAddedChangedAndDeletedOverTheWriteConnection()
        {
            // The new domain reuses the current setup information, so it reads the same
            // configuration and probing paths. The static LMSRead set at 165 changes only that
            // domain and is dropped when it is unloaded, so other tests keep the real read string.
            AppDomain domain = AppDomain.CreateDomain("CatalogWrite", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // CreateInstanceAndUnwrap returns a proxy, and because CatalogWriteRun derives
                // from MarshalByRefObject, AddChangeDelete runs inside the new domain and not in
                // this one.
                var run = (CatalogWriteRun)domain.CreateInstanceAndUnwrap(typeof(CatalogWriteRun).Assembly.FullName, typeof(CatalogWriteRun).FullName);
                // A CatalogID above zero shows that Add wrote the id of the inserted row back into
                // the entity, and that Update and Delete then ran without throwing.
                Assert.True(run.AddChangeDelete() > 0);
            }
            finally
            {
                // The domain is unloaded in the finally block, so it is released even when the
                // call or the assert throws.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Deriving from MarshalByRefObject makes calls from the test's domain reach this object
        /// through a proxy, so its code and its static assignments stay in the other domain.
        /// </summary>
        public class CatalogWriteRun : MarshalByRefObject
        {
            public int AddChangeDelete()
            {
                // The read string is replaced by one that no working read connection comes from,
                // so any read during Add, Update or Delete fails the test, and only the write
                // connection can succeed.
                TALRENIX.LMS.DataAccess.ConnectionString.LMSRead = "Log Store=none";
                var catalogs = new TALRENIX.LMS.DataAccess.SQLServer.CMS.CatalogDataAccess();
                var catalog = new TALRENIX.LMS.BusinessEntities.CMS.Catalog { CatalogName = SiteFixture.Unique("栏目"), ParentNodeID = 1, CatalogCode = "0199", CreateTime = DateTime.Now, ModifyTime = DateTime.Now, RoleID = 1 };
                catalogs.Add(catalog);
                catalogs.Update(catalog);
                catalogs.Delete(catalog);
                // The int crosses back to the calling domain as a value, so the parent's assert
                // sees the id that Add set.
                return catalog.CatalogID;
            }
        }

        // submitted, audited and published with each list's batch button; ticked again among all
        // the writer's posts for submission, it stays published
        [Fact]
        public void PublishedPost_TickedAmongAllPostsForSubmission_StaysPublished()
        {
            string title = "停机公告" + DateTime.Now.Ticks.ToString("x");
            CookieContainer admin = site.SignInAdministrator();
            // The m prefix adds the Manager1 user control's name to the placeholder prefix. The
            // list pages' buttons and filters are posted under that combined name.
            const string p = "ctl00$ContentPlaceHolder1$", m = p + "Manager1$", edit = "Admin/CMS/Edit.aspx?CatalogID=2&PostID=0";
            const string create = "Admin/CMS/CreateManager.aspx?CatalogID=2", publish = "Admin/CMS/PublisherPostlist.aspx?CatalogID=2";
            site.Post(edit, admin, site.Page(edit, admin), p + "PostTitle", title, p + "txtSummary", "周日停机", p + "txtOrder", "5",
                p + "ddlPostType", "1", p + "txtImageUrl", "", p + "BeginTime", DateTime.Today.ToString("yyyy-MM-dd"),
                p + "EndTime", DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd"), p + "Editor1", "<p>停机期间暂停服务</p>", p + "btnSave", "保存");
            // box reads the checkbox name from the row that holds the title. DbHomeworkTests.Row
            // fails the test when the title is not listed, so a missing post stops the test at the
            // step it vanished from.
            Func<string, string> box = list => Regex.Match(DbHomeworkTests.Row(list, title), "name=\"([^\"]*Checkbox1)\"").Groups[1].Value;
            // The steps run in order: submit on the writer's list, then pass the audit on the
            // auditor's list, then publish on the publisher's list. Each step reads its list
            // afresh, so the checkbox name and form state match the rows shown at that moment.
            foreach (string[] step in new[] { new[] { create, "btnSubmit", "提交审核" }, new[] { "Admin/CMS/AuditorPostList.aspx?CatalogID=2", "btnAudit", "审核通过" }, new[] { publish, "btnPublish", "发布" } })
            {
                string list = site.Page(step[0], admin);
                Assert.Contains("操作成功！", site.Post(step[0], admin, list, box(list), "on", m + step[1], step[2]));
            }

            // Searching with Status -1 returns the list with the already-published post among the
            // writer's posts, where the default view is not relied on to show it.
            string all = site.Post(create, admin, site.Page(create, admin), m + "Status", "-1", m + "btn_Search", "查询");
            // The filter value is posted again with the tick, so the postback works on the same
            // rows that the search returned.
            site.Post(create, admin, all, m + "Status", "-1", box(all), "on", m + "btnSubmit", "提交审核");
            // The publisher's list, searched with status value 5, must still show the title after
            // the second submission.
            Assert.Contains(">" + title + "</a>", site.Post(publish, admin, site.Page(publish, admin), m + "Status", "5", m + "btn_Search", "查询"));
        }

        [Fact]
        public void Student_ExchangesAResourceThatTheAdministratorPutsUp_AndItsPriceLeavesThePoints()
        {
            string name = "英语听力训练" + DateTime.Now.Ticks.ToString("x");
            CookieContainer admin = site.SignInAdministrator();
            const string editor = "Admin/ExResource/ResourceEditor.aspx", info = "ctl00$ContentPlaceHolder1$ResourceInfo1$";
            string page = site.Page(editor, admin);
            // Each drop-down takes the value of its first option from the page, so the save does
            // not depend on which ids the database seeded. The price posted is 30 points.
            string saved = site.Post(editor, admin, page, info + "txtResourceName", name, info + "txtLocation", "/Resource/listening.mp3",
                info + "txtResourceDesc", "听力训练材料", info + "txtRExPointsScore", "30",
                info + "ddlResType", Regex.Match(page, "ddlResType\">\\s*<option[^>]*value=\"([^\"]*)\"").Groups[1].Value,
                info + "ddlResFrom", Regex.Match(page, "ddlResFrom\">\\s*<option[^>]*value=\"([^\"]*)\"").Groups[1].Value,
                info + "ddlFormat", Regex.Match(page, "ddlFormat\">\\s*<option[^>]*value=\"([^\"]*)\"").Groups[1].Value,
                info + "RadioButtonList1", "1", info + "btnSave", "保存");
            Assert.Contains("保存成功", saved);

            CookieContainer student = site.SignIn("student");
            // Before the exchange the balance must read 200. After the 30-point resource is bought
            // it must read 170, because 200 − 30 = 170.
            Assert.Contains("<span id=\"PointsBalance\">200</span>", site.Page("StudentCenter/Behavior/Mall/MyPoints.aspx", student));
            const string mall = "StudentCenter/Behavior/Mall/ExchangeResource.aspx";
            page = site.Post(mall, student, site.Page(mall, student), "txtResourceName", name, "btnSearch", "查询");
            // Singleline lets .*? cross line breaks, and its laziness stops at the first confirm
            // link after the row with this name and price 30. The &#39; around the target is the
            // encoded quote in the rendered href.
            string confirm = Regex.Match(page, "<td>" + name + "</td><td>30</td>.*?__doPostBack\\(&#39;([^&]*lbtnConfirm)&#39;", RegexOptions.Singleline).Groups[1].Value;
            Assert.NotEqual("", confirm);
            // Posting the link button's name as __EVENTTARGET with an empty argument is the
            // postback a click on the confirm link makes.
            Assert.Contains("兑换资源成功", site.Post(mall, student, page, "__EVENTTARGET", confirm, "__EVENTARGUMENT", ""));

            string points = site.Page("StudentCenter/Behavior/Mall/MyPoints.aspx", student);
            Assert.Contains("<span id=\"ExchangedPoints\">30</span>", points);
            Assert.Contains("<span id=\"PointsBalance\">170</span>", points);
            string history = site.Page("StudentCenter/Behavior/Mall/ExchangeHistory.aspx", student);
            Assert.Contains("剩余积分：170分", history);
            Assert.Contains("<td>" + name + "</td><td>30</td>", history);
            Assert.Contains("<td>" + name + "</td>", site.Page("StudentCenter/Behavior/Mall/MyResource.aspx", student));
        }

        [Fact]
        public void Teacher_ListsTheCourseRatesOfTheBatch_AndAsksForTheCourseToBeComputed()
        {
            CookieContainer teacher = site.SignIn("teacher");
            const string rates = "TeacherCenter/Pts/RateView.aspx?BatchID=1";
            string page = site.Page(rates, teacher);
            Assert.Contains("平时成绩详细信息－－本学期平时成绩", page);
            // The row shows the course with a tooltip that opens with the online homework weight
            // of 30%. The last cell reads 无 before the computation is requested.
            Assert.Matches("value=\"1\" />\\s*</td><td><span title='在线作业：30%[^']*'>计算机应用基础</span></td><td>100</td><td>60</td><td>未计算</td><td>无</td>", page);

            // The compute link is a postback link, so its control name is read from its
            // __doPostBack call and posted as __EVENTTARGET on the next line.
            string compute = Regex.Match(page, "__doPostBack\\(&#39;([^&]*LinkButtonCompute)&#39;").Groups[1].Value;
            Assert.Contains("总评计算任务已发出", site.Post(rates, teacher, page, "__EVENTTARGET", compute, "__EVENTARGUMENT", ""));
            // After the request, the reloaded row keeps the same numbers and still reads 未计算. Only
            // its last cell changes, from 无 to 有.
            Assert.Contains(">计算机应用基础</span></td><td>100</td><td>60</td><td>未计算</td><td>有</td>", site.Page(rates, teacher));
        }

        [Fact]
        public void ReportPages_MoveAFolderDown_AndGrantAReportThatTheTeachersListThenShows()
        {
            CookieContainer teacher = site.SignIn("teacher");
            const string roots = "TeacherCenter/LMSReports/Admin/ReportRootList.aspx";
            string page = site.Page(roots, teacher);
            // Runs of whitespace are collapsed to single spaces, which also removes line breaks,
            // so the .* between the two folder names matches without Singleline.
            Assert.Matches(">教学情况统计</a>.*>学习情况统计</a>", Regex.Replace(page, "\\s+", " "));
            // An image button posts its name with .x and .y click coordinates, as a browser does.
            // ctl02 is the grid's first data row, so the first folder's button is the one pressed,
            // and the two folders then swap their order numbers 1 and 2.
            page = site.Post(roots, teacher, page, "GridView1$ctl02$ImageButton2.x", "4", "GridView1$ctl02$ImageButton2.y", "4");
            Assert.Matches("<td>1</td><td><a [^>]*>学习情况统计</a>.*<td>2</td><td><a [^>]*>教学情况统计</a>", Regex.Replace(page, "\\s+", " "));

            const string grant = "TeacherCenter/LMSReports/Admin/ReportAddForUserRole.aspx?RoleID=03";
            page = site.Page(grant, teacher);
            // The checkbox of the report named 作业提交统计 is found by the label that directly follows
            // it.
            string report = Regex.Match(page, "name=\"([^\"]*CheckBox2)\" />(?:<label[^>]*>)作业提交统计<").Groups[1].Value;
            Assert.NotEqual("", report);
            // The grant button is posted with its display text as the value, the same pair a
            // browser sends for a clicked submit button.
            site.Post(grant, teacher, page, report, "on", "ReportAddForUserRole1$Button2", "<< 授权");

            string reports = site.Page("TeacherCenter/LMSReports/Default.aspx", teacher);
            // ReportPath in the link is URL-encoded: %2f stands for "/".
            Assert.Contains("href=\"Admin/Reportbanner.aspx?ReportPath=%2fLMS%2fHomeworkSubmit\" target=\"Main\">作业提交统计</a>", reports);
            Assert.Contains(">课程点击统计</a>", reports);
            Assert.DoesNotContain(">学生登录统计</a>", reports);
        }
    }
}
