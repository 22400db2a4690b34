/*
 * Does four separate jobs on the running site, with the seeded accounts and course 1 of university
 * 10999. Each job signs in through the shared SiteFixture and asserts on fragments of the returned
 * HTML. The bulletin test writes the article, chooses the course it is sent to and reads it as the
 * student. It finds the sent item through the teacher's bulletin statistics because the course's
 * bulletin list is cached. The export test submits a task, polls the finished list for up to a
 * minute, then downloads the task's CSV file.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// On the running site: the classrooms of the seeded course, a course bulletin, an open
    /// course's clicks and the administrator's data export, each job done as a person does it.
    /// </summary>
    [Collection("Site")]
    public class DbCourseTests
    {
        readonly SiteFixture site;

        public DbCourseTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void StudentsClassRoom_ShowsTheSeededCourse_AndTheTeachersStudentList_ShowsItWithItsStudent()
        {
            // the offline homework's tab: the bulletins' tab would keep the course's bulletins cached
            string classRoom = site.Page("StudentCenter/ClassRoom.aspx?CourseID=1&ActiveViewIndex=3", site.SignIn("student"));
            Assert.Contains("课程：计算机应用基础 专业：专科计算机应用技术", classRoom);
            Assert.Matches("<option selected=\"selected\" value=\"1\">计算机应用基础</option>", classRoom);

            CookieContainer teacher = site.SignIn("teacher");
            const string list = "TeacherCenter/StudentInfo/StudentList.aspx";
            string page = site.Page(list, teacher);
            Assert.Contains("<option selected=\"selected\" value=\"10999\">演示大学</option>", page);
            // Querying by university 10999 and course 1 lists the seeded student. The whole row is
            // matched, so the order of every column is checked too.
            string found = site.Post(list, teacher, page, "UniversityCode", "10999", "CourseID", "1", "btnQuery", "查询");
            Assert.Matches("<td>3</td><td>student</td><td>李同学</td><td>男</td><td>109991001</td><td>1</td><td>计算机应用基础</td><td>演示学习中心</td>", found);
        }

        [Fact]
        public void Teacher_PostsACourseBulletin_AndTheStudentReadsIt()
        {
            // Ticks in hexadecimal make the title new on each run, so later matches find this
            // bulletin and no earlier one.
            string title = "课程公告" + DateTime.Now.Ticks.ToString("x");
            CookieContainer teacher = site.SignIn("teacher");
            const string write = "TeacherCenter/ArticlePublish/Article.aspx?ArticleColumn=C01";
            string page = site.Page(write, teacher);
            string written = site.Post(write, teacher, page, "MainHead", title, "Brief", "第三章的作业", "BeginDate", SiteFixture.Value(page, "BeginDate"),
                "EndDate", SiteFixture.Value(page, "EndDate"), "IsOpen", "0", "IsTop", "0", "InfoLevel", "1", "IsComment", "0", "Author", "张老师",
                "DeleteDays", "30", "Edit", "<p>第三章习题1至5，下周一交</p>", "btnPublish", "发布为课程资讯");
            // The save answers with a link to the new article's publishing page, and the ArticleID
            // is taken from that link.
            string articleID = Regex.Match(written, @"ArticlePublish\.aspx\?ArticleID=(\d+)&IsOpen=0").Groups[1].Value;

            // the course is found among the teacher's courses of the university by its name
            const string p = "ctl00$ContentPlaceHolder1$";
            string publish = "TeacherCenter/ArticlePublish/ArticlePublish.aspx?ArticleID=" + articleID + "&IsOpen=0";
            // The publishing page's fields carry the content placeholder's prefix. The course
            // query is posted on a freshly fetched page and lists the courses whose names contain
            // 应用基础.
            page = site.Post(publish, teacher, site.Page(publish, teacher), p + "UniversityCode", "10999", p + "CourseName", "应用基础", p + "btnQuery", "查询");
            Assert.Contains("<td>计算机应用基础</td>", page);
            // The course row's check box name contains its row number, so it is found by pattern.
            // Each later post needs the page the previous one returned. Checking the box and
            // posting 增加发送课程 adds the course to the recipients before 发布 sends the bulletin.
            string course = Regex.Match(page, "name=\"([^\"]*gw_Course[^\"]*chkOption)\"").Groups[1].Value;
            page = site.Post(publish, teacher, page, course, "on", p + "btnAdd", "增加发送课程");
            site.Post(publish, teacher, page, p + "btnPublish", "发布");

            // the teacher's bulletin statistics give the bulletin that the course's students are sent
            // (the course's list of bulletins is cached, so a new one shows there later)
            string sent = Regex.Match(site.Page("TeacherCenter/TeacherQuery/Bulletin/infoStatic.aspx", teacher), "<td>(\\d+)</td><td>" + articleID + "</td><td>" + title + "</td>").Groups[1].Value;
            // The regex gives an empty value when the row is missing, so this fails if the
            // bulletin was sent to no course.
            Assert.NotEqual("", sent);
            // The student opens the bulletin by the sent item's id together with the course.
            string read = site.Page("StudentCenter/CourseBulletin/Bulletin.aspx?SendObjectID=" + sent + "&CourseID=1", site.SignIn("student"));
            Assert.Contains("<h3>" + title + "</h3>", read);
            Assert.Contains("<div><p>第三章习题1至5，下周一交</p></div>", read);
        }

        [Fact]
        public void Student_OpensAnOpenCourse_AndItsClickIsListedAmongTheRecentCourses()
        {
            CookieContainer student = site.SignIn("student");
            // The one-second margin allows for a displayed time that is coarser than DateTime.Now,
            // which could otherwise fall just before the start.
            DateTime before = DateTime.Now.AddSeconds(-1);
            Assert.Contains("<span id=\"lblCourseName\">计算机应用基础</span>", site.Page("StudentCenter/CourseWare/OpenCourseWareList.aspx?CourseID=1", student));

            string recent = site.Page("StudentCenter/E_Learning_Hub/leftFrame.aspx", student);
            // The recent-courses frame shows the course's link followed by the click's time as
            // text. On failure, Assert.True reports the whole frame.
            Match click = Regex.Match(recent, "<li><label><a href=\"../CourseWare/OpenCourseWareList.aspx\\?CourseID=1\" target=\"mainFrame\">计算机应用基础</a></label>([^<]+)</li>");
            Assert.True(click.Success, recent);
            // Parsing with the invariant culture keeps the test independent of the machine's date
            // format.
            Assert.InRange(DateTime.Parse(click.Groups[1].Value, CultureInfo.InvariantCulture), before, DateTime.Now);
        }

        [Fact]
        public void Administrator_ExportsTheStudentsOfTheSeededCourse_AndDownloadsTheFile()
        {
            CookieContainer admin = site.SignInAdministrator();
            const string export = "Admin/StaDataExport/DataExport.aspx?FunId=CourseStudent";
            string page = site.Page(export, admin);
            Assert.Contains("<h3><span id=\"LabelTitle\">课程学员名单</span></h3>", page);
            // Setting __EVENTTARGET to the university box makes a postback that fills the course
            // list. The course box exists only on the returned page.
            page = site.Post(export, admin, page, "__EVENTTARGET", "UniversityList1$cblUniversity$0", "UniversityList1$cblUniversity$0", "10999");
            Assert.Contains("<label for=\"CourseList1_cblCourse_0\">计算机应用基础</label>", page);
            // Submitting creates a task for the task runner and does not return the file itself.
            site.Post(export, admin, page, "UniversityList1$cblUniversity$0", "10999", "CourseList1$cblCourse$0", "1", "ButtonSubmitOk", "提交任务");

            // the task runner takes the task; the finished tab lists it with its download link
            string id = "";
            // Polls once a second for up to a minute until the finished row for this university
            // and course shows a download id. Singleline lets .*? run across the lines between the
            // row and its link.
            for (DateTime until = DateTime.Now.AddMinutes(1); id == "" && DateTime.Now < until; Thread.Sleep(1000))
                id = Regex.Match(site.Page(export, admin), "<td>课程学员名单</td><td>选择院校:演示大学 选择课程:计算机应用基础</td><td>admin</td><td>已完成</td>.*?Download\\.aspx\\?id=(\\d+)\"", RegexOptions.Singleline).Groups[1].Value;
            Assert.NotEqual("", id);
            using (HttpWebResponse file = SiteFixture.Get(site.BaseUrl + "Admin/StaDataExport/Download.aspx?id=" + id, admin))
            {
                // The download is sent as an attachment named after the task's id.
                Assert.Equal("attachment;filename=JobTask_" + id + ".csv", file.Headers["Content-Disposition"]);
                string rows = SiteFixture.Text(file);
                Assert.Contains("课程代码,课程,学号,用户名,姓名,选课状态,成绩", rows);
                // The seeded student's row is matched up to the grade column, and the grade itself
                // is not checked.
                Assert.Contains("C001,计算机应用基础,109991001,student,李同学,1,", rows);
            }
        }
    }
}
