using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The views' buttons and links have their captions and their fields their labels,
    /// through the running site as the teacher: the online homework's form, and the top frame of
    /// the teacher's home page.
    /// </summary>
    [Collection("Site")]
    public class ViewCaptionsTests
    {
        readonly SiteFixture site;

        public ViewCaptionsTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void OnlineHomeworkForm_ShowsItsLabelsAndItsSaveButton_AndSavingFromItSetsAHomework()
        {
            CookieContainer teacher = site.SignIn("teacher");
            // the form is the one that the homework list's 添加作业 opens, its address spelled as the
            // file is (the host tells the case of a path apart)
            const string list = "TeacherCenter/OnLineJob/Exercise/ExerciseList.aspx?CourseID=1";
            Match add = Regex.Match(site.Page(list, teacher), "<a id=\"btn_Add\" href=\"([^\"]*)\">添加作业</a>");
            string path = new Uri(new Uri(site.BaseUrl + list), WebUtility.HtmlDecode(add.Groups[1].Value)).PathAndQuery.Substring(1);
            Assert.True(File.Exists(Path.Combine(SiteFixture.WebRoot, path.Split('?')[0])), path);
            string form = site.Page(path, teacher);

            const string P = "ExerciseInfoEdit1$";
            foreach (string[] field in new[] { new[] { "作业名称", "txtExerciseName" }, new[] { "及格分数", "txtPassScore" },
                new[] { "开始日期", "txtStartDate" }, new[] { "结束日期", "txtEndDate" }, new[] { "试卷数", "txtPaperNum" } })
                Assert.Matches(field[0] + "：<input [^>]*name=\"" + Regex.Escape(P + field[1]) + "\"", form);
            Assert.Contains("作业类型：<select name=\"" + P + "ddlExerciseType\"", form);
            Assert.Matches("<input type=\"submit\" name=\"" + Regex.Escape(P + "btn_SaveTestPaper") + "\" value=\"保存\"", form);

            // saved as a person saves it: the boxes as the form fills them, the chapters and question
            // types that it ticks
            string name = SiteFixture.Unique("标签作业");
            var fields = new List<string> { P + "txtExerciseName", name, P + "ddlExerciseType", "2", P + "rblIsShowAnswer", "0",
                P + "rblPaperBuildMode", "2", P + "rblQuestionSource", "3", P + "btn_SaveTestPaper", "保存" };
            foreach (string box in new[] { "txtMaxTry", "txtPassScore", "txtStartDate", "txtEndDate", "txtQuesCreateFrom", "txtQuesCreateUntil" })
                fields.AddRange(new[] { P + box, SiteFixture.Value(form, P + box) });
            foreach (Match box in Regex.Matches(form, "<input [^>]*type=\"checkbox\"[^>]*>"))
                if (box.Value.Contains("checked=\"checked\""))
                {
                    Match value = Regex.Match(box.Value, "value=\"([^\"]*)\"");
                    fields.AddRange(new[] { Regex.Match(box.Value, "name=\"([^\"]+)\"").Groups[1].Value, value.Success ? value.Groups[1].Value : "on" });
                }
            Assert.Contains("alert('作业试卷创建成功。')", site.Post(path, teacher, form, fields.ToArray()));
            Assert.Contains("<td>" + name + "</td>", site.Page("TeacherCenter/OnLineJob/Exercise/ExerciseList.aspx?CourseID=1", teacher));
        }

        // the bank's questions were made in 2024: a homework of the questions made before 2000 is
        // refused by the bank's rule check, and no homework is left without its papers
        [Fact]
        public void OnlineHomeworkForm_WhoseRuleTheItemBankCannotMeet_StoresNoHomework()
        {
            CookieContainer teacher = site.SignIn("teacher");
            const string list = "TeacherCenter/OnLineJob/Exercise/ExerciseList.aspx?CourseID=1", P = "ExerciseInfoEdit1$";
            Match add = Regex.Match(site.Page(list, teacher), "<a id=\"btn_Add\" href=\"([^\"]*)\">添加作业</a>");
            string path = new Uri(new Uri(site.BaseUrl + list), WebUtility.HtmlDecode(add.Groups[1].Value)).PathAndQuery.Substring(1);
            string form = site.Page(path, teacher), name = SiteFixture.Unique("无题作业");
            var fields = new List<string> { P + "txtExerciseName", name, P + "ddlExerciseType", "2", P + "rblIsShowAnswer", "0",
                P + "rblPaperBuildMode", "2", P + "rblQuestionSource", "3", P + "txtQuesCreateUntil", "2000-01-02", P + "btn_SaveTestPaper", "保存" };
            foreach (string box in new[] { "txtMaxTry", "txtPassScore", "txtStartDate", "txtEndDate", "txtQuesCreateFrom" })
                fields.AddRange(new[] { P + box, SiteFixture.Value(form, P + box) });
            foreach (Match box in Regex.Matches(form, "<input [^>]*type=\"checkbox\"[^>]*checked=\"checked\"[^>]*>"))
            {
                Match value = Regex.Match(box.Value, "value=\"([^\"]*)\"");
                fields.AddRange(new[] { Regex.Match(box.Value, "name=\"([^\"]+)\"").Groups[1].Value, value.Success ? value.Groups[1].Value : "on" });
            }
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + path, teacher, SiteFixture.Form(form, fields.ToArray())))
                Assert.DoesNotContain("alert('作业试卷创建成功。')", SiteFixture.Text(answer));
            Assert.DoesNotContain("<td>" + name + "</td>", site.Page(list, teacher));
        }

        [Fact]
        public void TeacherTopFrame_ShowsItsCalendarAndAddressBook_OpeningThemInTheMainFrame()
        {
            var teacher = new CookieContainer();
            Assert.Contains("window.top.location = '/TeacherCenter/Index.aspx'", site.SignIn(teacher, "teacher", "123456"));
            Assert.Contains("src=\"Top.aspx\"", site.Page("TeacherCenter/Index.aspx", teacher));
            string top = site.Page("TeacherCenter/Top.aspx", teacher);

            // 日程 opens the calendar of today, and 通讯录 the address book's entry page (the one that
            // its code reloads to), both in the home page's main frame, not in the top frame
            Match calendar = Regex.Match(top, "<a id=\"hlCalendar\" href=\"\\.\\./(Calendar/CalendarIndex\\.aspx\\?currentDate=[^\"]+)\" target=\"mainFrame\">日程</a>");
            Assert.True(calendar.Success, "the top frame shows no 日程 for the main frame");
            Assert.Contains("src=\"CalendarTop.aspx\"", site.Page(WebUtility.HtmlDecode(calendar.Groups[1].Value), teacher));
            Assert.Contains("<a id=\"hlAddress\" href=\"../Address/addindex.aspx\" target=\"mainFrame\">通讯录</a>", top);
            Assert.Contains("<frame name=\"leftFrame\" src=\"AddLeft.aspx\" />", site.Page("Address/addindex.aspx", teacher));
        }
    }
}
