/*
 * Exercises the inquiry, evaluation, survey and behaviour-statistics pages of the running site
 * with the seeded accounts. In the inquiry test the teacher builds a questionnaire step by step,
 * posting each step with the page the last one returned. PostTo follows the redirects to learn the
 * manager's address. The student then answers the questionnaire and the teacher reads the counts.
 * Course lists are cached, so ClearCache deletes the Inquiry or Article item on the
 * administration's cache page before the student looks. The last test compares the student's
 * statistics row before and after a visit and a comment.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Inquiries, evaluation plates, surveys and the behaviour statistics on the running
    /// site with its database, each job done by the seeded account that its pages are for, in the
    /// seeded course (CourseID 1).
    /// </summary>
    [Collection("Site")]
    public class DbInquiryEvaluationTests
    {
        readonly SiteFixture site;

        public DbInquiryEvaluationTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Posts the page's form and gives the page where its redirects end, from the site's root.
        /// </summary>
        string PostTo(string page, CookieContainer cookies, string html, out string landed, params string[] fields)
        {
            // The form built from the page goes with the request, and ResponseUri gives the
            // address after the redirects.
            using (HttpWebResponse answer = SiteFixture.Get(site.BaseUrl + page, cookies, SiteFixture.Form(html, fields)))
            {
                // The leading slash is trimmed so the address can go back into site.Page and
                // site.Post like the other addresses.
                landed = answer.ResponseUri.PathAndQuery.TrimStart('/');
                return SiteFixture.Text(answer);
            }
        }

        /// <summary>
        /// Clears an item of the site's cache (BizCache.Article, .Inquiry: a course's lists) on the
        /// administration's cache page, as the administration does after a publication.
        /// </summary>
        void ClearCache(string item)
        {
            // The cache page is requested with no cookies.
            string cache = site.Page("Admin/CacheManager/Default.aspx", null);
            // The row's check box is found by the item's name in the cell after the row number, so
            // the row's position does not matter.
            string select = Regex.Match(cache, "name=\"([^\"]*chkSelect)\"[^<]*</td><th scope=\"row\">\\d+</th><td>" + item + "</td>").Groups[1].Value;
            // The list page is posted back with that box on to delete the item, and 操作完成！ confirms
            // the deletion.
            Assert.Contains("操作完成！", site.Post("Admin/CacheManager/Default.aspx", null, cache, select, "on", "btnDelete", "x"));
        }

        [Fact]
        public void Teacher_AddsAnInquiryWithAQuestionToTheCourse_TheStudentAnswersIt_AndTheResultPageCountsTheAnswer()
        {
            CookieContainer teacher = site.SignIn("teacher");
            // The name from SiteFixture.Unique picks out this run's inquiry in the student's list.
            string name = SiteFixture.Unique("课程调查");
            string course = site.Page("TeacherCenter/Inquiry/Resources/R2_Inquirys.aspx?CourseID=1", teacher);
            // The add link is relative to the Inquiry folder and HTML-encoded, so its ../ becomes
            // that folder and its entities are decoded.
            string add = "TeacherCenter/Inquiry/" + WebUtility.HtmlDecode(Regex.Match(course, "href=\"\\.\\./(Tb_e_Query/add\\.aspx[^\"]+)\"").Groups[1].Value);
            // 增加调查问卷 switches the manager to its insert form, which the next post fills.
            string page = site.Post(add, teacher, site.Page(add, teacher), "Tb_e_QueryManager1$ImageButtonAdd", "增加调查问卷");
            const string query = "Tb_e_QueryManager1$DetailsViewTb_e_Query$";
            string manager;
            // The inquiry starts a day back and ends thirty days ahead, rounded to the hour, so it
            // is open when the student answers.
            page = PostTo(add, teacher, page, out manager, query + "TextBoxQueryName", name, query + "TextBoxHeader", "请如实填写",
                query + "TextBoxFooter", "谢谢", query + "TextBoxTitlePrefix", "Q",
                query + "TextBoxBeginTime", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:00:00"),
                query + "TextBoxEndTime", DateTime.Now.AddDays(30).ToString("yyyy-MM-dd HH:00:00"),
                query + "rblIsTitleNoSort", "1", query + "rblIsDisplayColumn", "1", query + "rblStatus", "1", query + "rblIsAllSave", "0",
                query + "rblIsRepeat", "0", query + "rblIsDisplayResult", "1", query + "ImageButtonInsertOk", "增加");
            // The insert redirects to the questionnaire manager, whose QueryID is the new
            // inquiry's id.
            Assert.StartsWith("TeacherCenter/Inquiry/manager.aspx?QueryID=", manager);
            string queryID = Regex.Match(manager, @"QueryID=(\d+)").Groups[1].Value;

            // a category, then a single-choice question with its options in it
            page = site.Post(manager, teacher, page, "Manager1$ColumnManagerList$ImageButtonAdd", "增加问卷分类");
            // Each insert posts the current page, and PostTo updates manager with the address
            // where the redirect lands.
            page = PostTo(manager, teacher, page, out manager, "Manager1$ColumnManagerList$DetailsViewTb_e_Column$TextBoxColumnName", "教学",
                "Manager1$ColumnManagerList$DetailsViewTb_e_Column$TextBoxColumnNo", "1",
                "Manager1$ColumnManagerList$DetailsViewTb_e_Column$ImageButtonInsertOk", "增加");
            // The category's tree node is selected with its postback argument, read from the link
            // captioned 分类1：教学.
            string category = Regex.Match(page, @"__doPostBack\(&#39;Manager1\$Tree&#39;,&#39;([^&]+)&#39;\)"">分类1：教学<").Groups[1].Value;
            page = site.Post(manager, teacher, page, "__EVENTTARGET", "Manager1$Tree", "__EVENTARGUMENT", category);
            // With the category selected, the question type is set to 1 and the add button opens
            // the question form.
            page = site.Post(manager, teacher, page, "Manager1$TitleManagerList$ddlTitleType", "1", "Manager1$TitleManagerList$ImageButtonAdd", "增加题目");
            const string title = "Manager1$TitleManagerList$DetailsViewTb_e_Title$";
            const string option = title + "OptionManager$gvOptionList$";
            // The option grid's rows are named ctl01 to ctl04. Three options are filled and the
            // fourth is sent empty.
            page = PostTo(manager, teacher, page, out manager, title + "TextBoxTitleName", "你对本课程满意吗", title + "TextBoxTitleNo", "1",
                option + "ctl01$txtOption", "满意", option + "ctl02$txtOption", "一般", option + "ctl03$txtOption", "不满意",
                option + "ctl04$txtOption", "", title + "OptionManager$rblOther", "0", title + "ImageButtonInsertOk", "增加");
            Assert.Contains("问题1：你对本课程满意吗", page);
            // 返回 brings the teacher back to the course's inquiries that he started from
            string back;
            PostTo(manager, teacher, page, out back, "Manager1$btnReutrn", "返回");
            Assert.Equal("TeacherCenter/Inquiry/Resources/R2_Inquirys.aspx?CourseID=1", back);

            // the student finds it among the course's inquiries, answers 满意 and sends the sheet as the page's script does
            ClearCache("Inquiry");
            CookieContainer student = site.SignIn("student");
            // R2 and code 1 are the resource type and code of the teacher's page for the course's
            // inquiries.
            string list = site.Page("Inquiry/list.aspx?ResourceType=R2&ResourceCode=1", student);
            Assert.Contains(">" + name + "</a>", list);
            string view = site.Page("Inquiry/View.aspx?QueryID=" + queryID + "&ResourceType=R2&ResourceCode=1", student);
            // The 满意 radio button has a per-question name t<n>. Its value, group 2, is the option
            // id that goes into the answer sheet.
            string satisfied = Regex.Match(view, "<input name=\"(t\\d+)\" value=\"(\\d+)\" type=\"radio\">满意").Groups[2].Value;
            // The view's script gives the address of the answer-sheet template. Its empty
            // ResourceType, ResourceCode and Ids elements are filled in before the sheet is sent.
            string sheet = site.Page(Regex.Match(view, "InquiryAnswerUrl = '/([^']+)'").Groups[1].Value, student)
                .Replace("<ResourceType></ResourceType>", "<ResourceType>R2</ResourceType>")
                .Replace("<ResourceCode></ResourceCode>", "<ResourceCode>1</ResourceCode>")
                .Replace("<Ids></Ids>", "<Ids>" + satisfied + "</Ids>");
            // A leading byte-order mark is trimmed, and the sheet is then sent as the body to
            // save.aspx. The reply's IsSuccess must be 1.
            Assert.Contains("<IsSuccess>1</IsSuccess>", SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "Inquiry/save.aspx", student, sheet.TrimStart('\uFEFF'))));

            string result = site.Page("Inquiry/StatResult.aspx?QueryID=" + queryID + "&ResourceType=R2&ResourceCode=1", teacher);
            // With one answer, 满意 counts 1 of 1, which is 100.0%, and 一般 counts 0.
            Assert.Contains("答卷数：<span class=\"inquiryTotal\">1</span>", result);
            Assert.Contains("<td>满意</td><td class=\"inquiryCount\">1</td><td>100.0%</td>", result);
            Assert.Contains("<td>一般</td><td class=\"inquiryCount\">0</td>", result);
        }

        [Fact]
        public void Administrator_AddsAnEvaluationPlate_DistributesIt_AndTheDistributionListShowsIt()
        {
            CookieContainer admin = site.SignInAdministrator();
            string name = SiteFixture.Unique("课件评价");
            const string plate = "ctl00$ContentPlaceHolder1$PlateBaseInfo1$";
            // The plate's base information is posted together with its items as comma-separated
            // text.
            string page = site.Post("Admin/Evaluation/edit/PlateInfo.aspx?PlateID=0", admin, site.Page("Admin/Evaluation/edit/PlateInfo.aspx?PlateID=0", admin),
                plate + "txtPlateName", name, plate + "rblObject", "0001", plate + "rblStatus", "1", plate + "rblRepeat", "0",
                plate + "rblViewResult", "1", plate + "txtAllItems", "内容充实,讲解清楚", plate + "btnSaveBase", "保存");
            Assert.Contains("评价量表保存成功！", page);
            // The saved page shows the items again in their text area.
            Assert.Contains("内容充实,讲解清楚</textarea>", page);

            string search = site.Page("Admin/Evaluation/Search/SearchPlate.aspx", admin);
            string found = site.Post("Admin/Evaluation/Search/SearchPlate.aspx", admin, search, "ctl00$ContentPlaceHolder1$ddlObjType", "0001",
                "ctl00$ContentPlaceHolder1$ddlStatus", "1", "ctl00$ContentPlaceHolder1$txtPlateName", name, "ctl00$ContentPlaceHolder1$btnSearch", "查询");
            // The plate's id is taken from its row's link to the distribution page.
            string plateID = Regex.Match(found, "<td>" + name + "</td>\\s*<td>\\s*<a [^>]*href=\"\\.\\./Distribute/DistributePlate\\.aspx\\?PlateID=(\\d+)\"").Groups[1].Value;
            Assert.NotEqual("", plateID);

            // to every school, course and courseware of the site, from today for a year
            string distribute = "Admin/Evaluation/Distribute/DistributePlate.aspx?PlateID=" + plateID;
            // Both dates carry a time, but the list shows only their first ten characters, the
            // date.
            string begin = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"), end = DateTime.Today.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss");
            string listed = site.Post(distribute, admin, site.Page(distribute, admin), "ctl00$ContentPlaceHolder1$ddlUniversity", "",
                "ctl00$ContentPlaceHolder1$ddlCourse", "0", "ctl00$ContentPlaceHolder1$ddlCourseware", "0",
                "ctl00$ContentPlaceHolder1$BeginDate", begin, "ctl00$ContentPlaceHolder1$EndDate", end, "ctl00$ContentPlaceHolder1$btnAdd", "发布");
            Assert.Contains("添加发布成功！", listed);
            // The distribution row must show today and the same day a year later.
            Assert.Contains("<td>公共</td><td>全部</td><td>" + begin.Substring(0, 10) + "</td><td>" + end.Substring(0, 10) + "</td>", listed);
            // A fresh request shows the row too, so it was stored and not only echoed in the
            // post's reply.
            Assert.Contains("<td>公共</td><td>全部</td>", site.Page(distribute, admin));
        }

        [Fact]
        public void Student_FinishesASurvey_AndTheSurveyListShowsItsResult()
        {
            CookieContainer student = site.SignIn("student");
            // The first eight characters of SiteFixture.Unique("LS") form the test id.
            string test = SiteFixture.Unique("LS").Substring(0, 8);
            // the survey site sends the student back with the result (its "&" as "$")
            string saved = site.Page("StudentCenter/Survey/SurveyResult.aspx?sn=109991001&testId=" + test + "&reportUrl=http://127.0.0.1/report.aspx?id=" + test + "$lang=zh", student);
            Assert.Contains("评测结果保存成功！", saved);

            string list = site.Page("StudentCenter/Survey/SurveyList.aspx", student);
            // The $ comes back as &, which the list shows HTML-encoded as &amp;.
            Assert.Contains("<td>" + test + "</td><td>&nbsp;</td><td>http://127.0.0.1/report.aspx?id=" + test + "&amp;lang=zh</td>", list);
        }

        /// <summary>
        /// The student's row of the teacher's learning statistics (StudentCourseStat) in the seeded
        /// course: visits, bulletin reads, courseware views and minutes, forum posts, comments.
        /// </summary>
        int[] StudentCourseStat(CookieContainer teacher)
        {
            // The query narrows the statistics to university 10999, course 1 and the user student,
            // with no dates.
            string page = site.Page("TeacherCenter/behavior/StudentCourseStat.aspx", teacher);
            page = site.Post("TeacherCenter/behavior/StudentCourseStat.aspx", teacher, page, "ddlUniversityCode", "10999", "ddlCourseID", "1",
                "BeginDate", "", "EndDate", "", "Username", "student", "btnQuery", "");
            // The six numbers after the course name are captured in their column order.
            Match row = Regex.Match(page, @"<td>student</td><td>李同学</td><td>计算机应用基础</td><td>(\d+)</td><td>(\d+)</td><td>(\d+)</td><td>(\d+)</td><td>(\d+)</td><td>(\d+)</td>");
            Assert.True(row.Success, "the student's row of the statistics");
            var counts = new int[6];
            // Groups 1 to 6 go to counts[0] to counts[5].
            for (int i = 0; i < 6; i++) counts[i] = int.Parse(row.Groups[i + 1].Value);
            return counts;
        }

        [Fact]
        public void Student_VisitsTheCourseAndCommentsOnItsBulletin_AndTheTeachersBehaviourStatisticsCountThem()
        {
            CookieContainer teacher = site.SignIn("teacher");
            // Counts are read before the jobs, so the test compares differences and does not
            // depend on earlier runs.
            int[] before = StudentCourseStat(teacher);
            string head = SiteFixture.Unique("复习安排");
            string article = "TeacherCenter/ArticlePublish/Article.aspx?ArticleColumn=C01&CourseID=1";
            string page = site.Page(article, teacher);
            // The form's comment item value is posted back with IsComment 1, so the bulletin takes
            // comments.
            string item = Regex.Match(page, "name=\"CommentItem\" value=\"(\\d+)\"").Groups[1].Value;
            site.Post(article, teacher, page, "MainHead", head, "SubHead", "", "Brief", "", "BeginDate", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"),
                "EndDate", DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"), "IsOpen", "1", "IsTop", "0", "InfoLevel", "1", "IsComment", "1",
                "CommentItem", item, "KeyValue", "", "Author", "", "Original", "", "Category", "", "Chapter", "", "Section", "", "DeleteDays", "30",
                "Edit", "下周复习", "btnSave", "保存");

            // the student opens the course (a visit), reads the bulletin from its list and comments on it (a post)
            ClearCache("Article");
            CookieContainer student = site.SignIn("student");
            // Opening the course's courseware list is the visit counted in the first column.
            site.Page("StudentCenter/CourseWare/OpenCourseWareList.aspx?CourseID=1", student);
            string bulletins = site.Page("StudentCenter/CourseBulletin/ArticleForAllList.aspx?CourseID=1", student);
            // The bulletin's link in the list is relative to the CourseBulletin folder and
            // HTML-encoded.
            string bulletin = "StudentCenter/CourseBulletin/" + WebUtility.HtmlDecode(Regex.Match(bulletins, "href='(Bulletin\\.aspx\\?[^']+)'[^>]*>" + head + "<").Groups[1].Value);
            page = site.Page(bulletin, student);
            const string comment = "ctl00$ContentPlaceHolder1$Bulletin1$";
            // The level radio button that is already checked is posted back unchanged.
            string level = Regex.Match(page, "name=\"ctl00\\$ContentPlaceHolder1\\$Bulletin1\\$InfoLevel\" value=\"([^\"]+)\" checked").Groups[1].Value;
            site.Post(bulletin, student, page, comment + "InfoLevel", level, comment + "CommentConent", "学习了", comment + "btnSave", "发表评论");

            int[] after = StudentCourseStat(teacher);
            // Visits, bulletin reads and comments each rise by one, while courseware views,
            // minutes and forum posts stay the same.
            Assert.Equal(new[] { before[0] + 1, before[1] + 1, before[2], before[3], before[4], before[5] + 1 }, after);
        }
    }
}
