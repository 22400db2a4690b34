using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The teacher's thesis review, from his sign-in through the links that the pages show: his menu's
    /// 毕业论文 (TeacherCenter/Thesis/index.aspx) and its tabs 论文评阅 (the theme's grading list
    /// ThesisTacheGrade.aspx and the grading page), 提交稿件学生 (its 评语, ThesisCoachView.aspx),
    /// 选题评阅评语 and 自拟题目审核, on the academic-affairs seed: the student's draft of 开题报告
    /// waiting for grading, his question to the teacher and his own title.
    /// </summary>
    [Collection("Site")]
    public class TeacherThesisReviewTests
    {
        readonly SiteFixture site;

        public TeacherThesisReviewTests(SiteFixture site)
        {
            this.site = site;
        }

        const string StudentIndex = "StudentCenter/Thesis/index.aspx";

        // the seed's draft (the other thesis tests take the student's drafts away when they end)
        const string SeededDraft = "DELETE FROM lw_Student_TacheRemark WHERE StudentThemeWriteID IN (SELECT StudentThemeWriteID FROM lw_Student_ThemeWrite WHERE StudentCode = '109991001');"
            + "DELETE FROM lw_Student_ThemeWrite WHERE StudentCode = '109991001';"
            + "INSERT INTO lw_Student_ThemeWrite (StudentThemeWriteID, WriteBatchID, WriteTacheID, StudentCode, StudentSubmitSavePath, SubmitNum, FinallySubmitTime,"
            + " GradeRecType, OperateRole, OperateMan) VALUES (1, 1, 1, '109991001', 'StudentThesisDirectory/10999/1/1/kaiti.doc', 1, CURDATE() - INTERVAL 2 DAY, '02', '1', 'student');"
            + "INSERT INTO lw_Student_TacheRemark (StudentThemeWriteID, ReadWriteNum, SubmitNum, FinallySubmitTime, IsTeacherRead) VALUES (1, 1, 1, CURDATE() - INTERVAL 2 DAY, 'N');";

        // the address of the page's link of that text, as a path from the site's root (the page at
        // the path "from" holds it); a link of a script (window.open, the dialog of Message.aspx) by
        // the address in its script
        static string Link(string from, string page, string text)
        {
            Match link = Regex.Match(page, "<a [^>]*?(?:href=\"|window\\.open\\('|showModalDialog\\(')((?!#|javascript)[^\"']+)['\"][^>]*>" + Regex.Escape(text) + "</a>");
            Assert.True(link.Success, text + " in " + page);
            return new Uri(new Uri("http://site/" + from), WebUtility.HtmlDecode(link.Groups[1].Value)).PathAndQuery.TrimStart('/');
        }

        // the teacher's thesis page from his menu, with the tab of that link button open
        string Tab(CookieContainer teacher, string button, out string index)
        {
            index = Link("TeacherCenter/Left.aspx", site.Page("TeacherCenter/Left.aspx", teacher), "毕业论文");
            return site.Post(index, teacher, site.Page(index, teacher), "__EVENTTARGET", button);
        }

        [Fact]
        public void Teacher_GradesTheWaitingDraftFromThesisReview_BackOnTheList_OpensHisRemark_AndTheStudentSeesTheGrade()
        {
            site.AcademicSql(SeededDraft);
            try
            {
                // 论文评阅: the stage read now, the draft waiting, the theme to its grading list
                CookieContainer teacher = site.SignIn("teacher");
                string index, page = Tab(teacher, "LinkButton2", out index);
                Assert.Contains("<td>开题报告</td><td>1</td>", page);
                string list = Link(index, page, "计算机应用技术的发展与应用");
                Assert.Equal("TeacherCenter/Thesis/ThesisTacheGrade.aspx?writebatchid=1&writetacheid=1&themeid=1&universitycode=10999", list);
                page = site.Page(list, teacher);
                Assert.Matches("<td>李同学</td><td>109991001</td>.*<td>等待批阅</td><td>0</td><td></td>", page);

                // the student's 评阅: the grade saved, back on the list
                string grade = Link(list, page, "评阅"), remark = SiteFixture.Unique("选题明确，进度合理。");
                const string field = "ctl00$ContentPlaceHolder1$";
                page = site.Upload(grade, teacher, SiteFixture.Form(site.Page(grade, teacher), field + "dropTacheMark", "80", field + "txtTeacherRemark", remark,
                    field + "btnOK", "确定"), field + "txtAddFile", "", "");
                Assert.Equal(list, Link(grade, page, "here"));
                Assert.Matches("<td>李同学</td><td>109991001</td>.*<td>已经批阅</td><td>1</td><td>良好</td>", site.Page(list, teacher));

                // 提交稿件学生: the grade's 评语 opens the remark
                page = Tab(teacher, "LinkButton3", out index);
                page = site.Post(index, teacher, page, "SubmitStudent1$UniversityCodeList", "10999", "SubmitStudent1$dropWriteBatchid", "1",
                    "SubmitStudent1$txtRealName", "", "SubmitStudent1$ibtnQuery", "查询");
                string view = Link(index, page, "评语");
                Assert.Equal("TeacherCenter/Thesis/ThesisCoachView.aspx?writebatchid=1&writetacheid=1&studentcode=109991001", view);
                Assert.Matches("(?s)<span id=\"lblRealName\">李同学</span>.*<td>开题报告</td><td>1</td>.*<td>良好</td><td>" + remark + "</td>", site.Page(view, teacher));

                // the student sees the grade of his stage
                Assert.Matches("(?s)开题报告</a></td>.*?<td>良好</td>", site.Page(StudentIndex, site.SignIn("student")));
            }
            finally
            {
                site.AcademicSql(SeededDraft);
            }
        }

        [Fact]
        public void Teacher_PassesAnOwnTitleWaitingInHisAuditTab_WhichTheStudentSees()
        {
            // the student's own title waits for the audit again, as his change of it leaves it
            site.AcademicSql("UPDATE lw_Student_CustomTheme SET ApplyState = '0', AuditingMan = NULL, AuditingTime = NULL, AuditingRemark = NULL"
                + " WHERE WriteBatchID = 1 AND StudentCode = '109991001';");
            try
            {
                CookieContainer teacher = site.SignIn("teacher");
                string index, page = Tab(teacher, "LinkButton5", out index);
                Assert.Contains("<span id=\"CustomTheme1_lblWaitAuditNum\">1</span>", page);
                Assert.Contains("<td>李同学</td><td>109991001</td><td>计算机应用技术的发展与应用</td><td>学生成绩管理系统的设计与实现</td>", page);
                string audit = Link(index, page, "审核");
                page = site.Page(audit, teacher);
                Assert.Contains("<span id=\"lblAuditState\">等待审核</span>", page);
                string back;
                using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + audit, teacher,
                    SiteFixture.Form(page, "txtCustomTheme", "学生成绩管理系统的设计与实现", "txtMessage", "同意", "btnAccede", "审核通过")))
                    back = answer.Headers["Location"];
                Assert.Matches("<td>李同学</td><td>109991001</td>.*<a id=\"[^\"]+\">审核通过</a>", site.Page(back.TrimStart('/'), teacher));

                Assert.Contains("<span id=\"ThesisCompose1_lblAuditState\">审核通过</span>", site.Page(StudentIndex, site.SignIn("student")));
            }
            finally
            {
                site.AcademicSql("UPDATE lw_Student_CustomTheme SET Title = '学生成绩管理系统的设计与实现', ApplyState = '1', AuditingMan = 'teacher',"
                    + " AuditingTime = CURDATE() - INTERVAL 15 DAY, AuditingRemark = '题目合适' WHERE WriteBatchID = 1 AND StudentCode = '109991001';");
            }
        }

        [Fact]
        public void Teacher_FindsTheStudentsQuestionInHisTopicTab_WithItsReply_AndSetsItAside()
        {
            try
            {
                CookieContainer teacher = site.SignIn("teacher");
                string index, page = Tab(teacher, "LinkButton4", out index);
                Match row = Regex.Match(page, "name=\"([^\"]+chkSelect)\" />\\s*</td><td>1</td><td>李同学</td><td>老师您好，开题报告要写哪些内容？</td>.*?<td>等待回复</td><td>(<a .*?</a>)</td>");
                Assert.True(row.Success, page);
                Assert.Equal("TeacherCenter/Thesis/Message.aspx?topicid=1&ren=teacher&state=reply&writebatchid=1&command=update&submit=true", Link(index, row.Groups[2].Value, "回复"));

                page = site.Post(index, teacher, page, row.Groups[1].Value, "on", "TeacherTopic1$btnNoReply", "暂不回复");
                Assert.Matches("<td>李同学</td><td>老师您好，开题报告要写哪些内容？</td>.*?<td>暂不回复</td>", page);
            }
            finally
            {
                site.AcademicSql("UPDATE lw_ThemeWrite_Topic SET TeacherReplyState = '0' WHERE TopicID = 1;");
            }
        }
    }
}
