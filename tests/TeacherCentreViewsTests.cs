using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Faults seen by use in the teacher centre's views, through the running site: the online
    /// homework lists' row buttons and links, the batch state change's 全选, the teacher's password
    /// page.
    /// </summary>
    [Collection("Site")]
    public class TeacherCentreViewsTests
    {
        readonly SiteFixture site;

        public TeacherCentreViewsTests(SiteFixture site)
        {
            this.site = site;
        }

        // a homework of course 1 that starts now, closed as a homework is when it is set
        static Online_e_Exercise Homework(string name)
        {
            var exercise = new Online_e_Exercise
            {
                ExerciseId = Guid.NewGuid(), ExerciseName = name, ExerciseDesc = "", ExerciseType = 2, PaperBuildingMode = 2,
                ShowAnswerCondition = "", MaxTimesOfTrying = 3, StartDate = DateTime.Now, EndDate = DateTime.Now.AddDays(30), Chapters = "",
                QuestionSource = 3, QuestionType = "1,1,1,", CourseID = 1, CreatorId = 2, CreateName = "张老师",
                CreateTime = DateTime.Now, PaperNum = 1, PassScore = 60
            };
            new Online_e_ExerciseLogic().Add(exercise);
            return exercise;
        }

        // the name of the button of that caption in a grid's row
        static string Button(string row, string caption)
        {
            return Regex.Match(row, "name=\"([^\"]*)\" value=\"" + caption + "\"").Groups[1].Value;
        }

        [Fact]
        public void OnlineHomeworkList_RowButtons_SwitchTheHomeworksStateAndOpenTheChoiceOfItsCourses()
        {
            string name = SiteFixture.Unique("行按钮作业");
            Online_e_Exercise exercise = Homework(name);
            CookieContainer teacher = site.SignIn("teacher");

            // 启用/关闭 of its row in the course's homework list opens it
            const string list = "TeacherCenter/OnLineJob/Exercise/ExerciseList.aspx?CourseID=1";
            string page = site.Page(list, teacher);
            Assert.Contains("alert(\"已启用\")", site.Post(list, teacher, page, Button(DbHomeworkTests.Row(page, name), "启用/关闭"), "启用/关闭"));

            // its 选择课程 opens the choice of its courses, where 启用/关闭 of the course's row closes it
            page = site.Page(list, teacher);
            string choose = Regex.Match(DbHomeworkTests.Row(page, name), "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">选择课程</a>").Groups[1].Value;
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + list, teacher, SiteFixture.Form(page, "__EVENTTARGET", choose)))
                choose = new Uri(new Uri(site.BaseUrl + list), answer.Headers["Location"]).PathAndQuery.Substring(1);
            Assert.Equal("TeacherCenter/OnLineJob/Exercise/ExerciseCourseChoose.aspx?ExerciseID=" + exercise.ExerciseId + "&BackUrl=ExerciseList", choose);
            page = site.Page(choose, teacher);
            Assert.Contains("alert(\"已关闭\")", site.Post(choose, teacher, page, Button(DbHomeworkTests.Row(page, "计算机应用基础"), "启用/关闭"), "启用/关闭"));
        }

        [Fact]
        public void CourseHomeworkList_RowLinksOpenTheHomeworksPages_ForTheRolesThatManageIt()
        {
            string name = SiteFixture.Unique("行链接作业");
            Homework(name);
            const string list = "TeacherCenter/OnLineJob/CourseExercise/CourseExerciseList.aspx?CourseID=1";

            // the teacher's role (03) manages the course's homework: 作业批改 opens the homework's
            // students, and 编辑 sends him to the homework's edit page, spelled as its file is
            CookieContainer teacher = site.SignIn("teacher");
            string row = DbHomeworkTests.Row(site.Page(list, teacher), name);
            Match students = Regex.Match(row, "href=\"(\\.\\./StudentHomeWork/StudentList\\.aspx\\?CourseExerciseID=\\d+)\">作业批改</a>");
            Assert.True(students.Success, row);
            string address = new Uri(new Uri(site.BaseUrl + list), students.Groups[1].Value).PathAndQuery.Substring(1);
            Assert.Contains("action=\"" + address.Substring(address.LastIndexOf('/') + 1) + "\"", site.Page(address, teacher));

            string edit = Regex.Match(row, "href=\"([^\"]*)\">编辑</a>").Groups[1].Value;
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(new Uri(new Uri(site.BaseUrl + list), edit).ToString(), teacher))
                edit = new Uri(new Uri(site.BaseUrl), answer.Headers["Location"]).AbsolutePath;
            Assert.EndsWith("/ExerciseInfoEdit.aspx", edit);
            Assert.True(File.Exists(SiteFixture.WebRoot + edit), edit);
        }

        [Fact]
        public void BatchStateChange_SelectAllTicksTheListedHomework_WhichIsThenOpenedInBatch()
        {
            // a homework set now and closed: the change lists it at its first query (closed homework
            // that starts between today and tomorrow)
            string name = SiteFixture.Unique("全选作业");
            Homework(name);
            using (var browser = new Browser())
            {
                browser.Open(site.BaseUrl + "Login.aspx");
                browser.Type("#txtUserName", "teacher");
                browser.Type("#txtPassword", "123456");
                browser.Click("#lbtnLogin");
                for (DateTime until = DateTime.Now.AddSeconds(30); browser.Url().EndsWith("/Login.aspx") && DateTime.Now < until; Thread.Sleep(200)) { }
                browser.Open(site.BaseUrl + "TeacherCenter/OnLineJob/CourseExercise/CourseExerciseChangeState.aspx");
                browser.Click("#ChangeState1_btnQuery");
                for (DateTime until = DateTime.Now.AddSeconds(30); !browser.Source().Contains(name); Thread.Sleep(200))
                    Assert.True(DateTime.Now < until, name + " is not listed");

                // 全选: the check box of that ID, or the one of the control of that ID
                browser.Click("input#ChangeState1_CheckBoxsController1, #ChangeState1_CheckBoxsController1 > input");
                browser.Click("#ChangeState1_btnChange");
                string alert = null;
                for (DateTime until = DateTime.Now.AddSeconds(30); alert == null && DateTime.Now < until; Thread.Sleep(200))
                    alert = browser.Alert();
                Assert.Equal("批量启用成功！", alert);
            }
        }

        [Fact]
        public void TeacherPasswordPage_OpenedFromHisMenu_MasksItsPasswordBoxes()
        {
            var teacher = new CookieContainer();
            site.SignIn(teacher, "teacher", "123456");
            Assert.Contains("<frame name=\"leftFrame\" src=\"Left.aspx\" />", site.Page("TeacherCenter/Index.aspx", teacher));
            string href = Regex.Match(site.Page("TeacherCenter/Left.aspx", teacher), "<a href=\"/([^\"]*)\" target=\"mainFrame\"[^>]*>修改密码</a>").Groups[1].Value;
            string page = site.Page(href, teacher);
            Assert.Contains("原密码：<input type=\"password\" name=\"TextBoxOriginalPassword\"", page);
            Assert.Contains("新密码：<input type=\"password\" name=\"TextBoxPassword\"", page);
        }
    }
}
