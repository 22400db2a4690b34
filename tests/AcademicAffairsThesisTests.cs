/*
 * Drives the thesis pages of the student and teacher centres through the shared SiteFixture: each
 * test signs in a role, reads a page, posts its form back with the fields it sets, and checks the
 * HTML that comes back. Each test changes thesis rows through AcademicSql, and its finally block
 * puts the seed back or deletes what it added, so the seed in the class summary holds for the next
 * test. Collection("Site") places the class in xunit's Site collection, so it shares one
 * SiteFixture with the other classes there and does not run in parallel with them.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The thesis jobs on the academic-affairs database (src/Oracle/Thesis), as the seed holds them:
    /// the writing batch 1 of 10999 with its theme 1, which 张老师 (the teacher's TeacherID 2)
    /// coaches, and its stage 1 开题报告 open now; the student has chosen theme 1 and is given it and
    /// his teacher. The student's pages are the tabs of StudentCenter/Thesis/index.aspx (the choice,
    /// the writing), the teacher's those of TeacherCenter/Thesis/index.aspx (毕业论文 of his menu);
    /// the teacher's audit of a title, his grading and his message are opened with the query strings
    /// that his links give them.
    /// </summary>
    [Collection("Site")]
    public class AcademicAffairsThesisTests
    {
        /// <summary>
        /// Given by xunit through the constructor, and shared with every class in the Site
        /// collection.
        /// </summary>
        readonly SiteFixture site;

        public AcademicAffairsThesisTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// The student's thesis page, whose tabs hold the choice and the writing; postbacks go to
        /// the same address.
        /// </summary>
        const string Index = "StudentCenter/Thesis/index.aspx";
        const string TeacherIndex = "TeacherCenter/Thesis/index.aspx";

        [Fact]
        public void Student_ChoosesTheBatchsTheme_WithATitleOfHisOwn_WhichTheTeacherSeesAndPasses()
        {
            // the student before his choice: in no batch, the batch's themes not given yet (his own
            // title kept aside)
            site.AcademicSql("CREATE TABLE thesis_own_title AS SELECT * FROM lw_Student_CustomTheme WHERE StudentCode = '109991001';"
                + "DELETE FROM lw_Student_Theme_Finally WHERE StudentCode = '109991001'; DELETE FROM lw_Student_Theme WHERE StudentCode = '109991001';"
                + "DELETE FROM lw_Student_CustomTheme WHERE StudentCode = '109991001'; DELETE FROM lw_Batch_Student WHERE StudentCode = '109991001';"
                + "UPDATE jw_Thesis_WriteBatch SET IsSelectedResultIssue = '0' WHERE WriteBatchID = 1;");
            // The finally runs even when an assertion fails; it rebuilds the rows deleted above
            // and drops thesis_own_title, which the CREATE made.
            try
            {
                CookieContainer student = site.SignIn("student");
                string page = site.Page(Index, student);
                Assert.Contains("<span id=\"ApplyTopics1_lblSelectstate\">尚末选题</span>", page);
                // The credit condition row shows 4 as required and 7 as held, with a tick because
                // the condition is met.
                Assert.Contains("<td>已选课学分</td><td>大于等于 4</td><td>7</td><td>√</td>", page);
                string title = SiteFixture.Unique("在线考试系统");
                // Ticks the grid row named ctl02, which the next check shows to be theme 1, and
                // sends the student's own title with the save button.
                page = site.Post(Index, student, page, "ApplyTopics1$GridView2$ctl02$chkSelect", "on",
                    "ApplyTopics1$txtCustomThesisTheme", title, "ApplyTopics1$btnSave", "保存选题");
                Assert.Contains("<span id=\"ApplyTopics1_lblSelectstate\">已选题</span>", page);
                // (?s) lets .* cross line breaks, so theme 1, the input holding the title and the
                // state 等待审核 only need to appear in that order.
                Assert.Matches("(?s)<td>1</td><td>计算机应用技术的发展与应用</td>.*value=\"" + title + "\".*<td>等待审核</td>", page);

                // the teacher sees the title waiting, and passes it
                CookieContainer teacher = site.SignIn("teacher");
                string audit = "TeacherCenter/Thesis/AuditCustomTheme.aspx?writebatchid=1&studentcode=109991001&realname=%E6%9D%8E%E5%90%8C%E5%AD%A6"
                    + "&themename=x&themeid=1&writetacheid=1&UniversityCode=10999";
                page = site.Page(audit, teacher);
                Assert.Contains("<span id=\"lblAuditState\">等待审核</span>", page);
                // The audit page must show the title exactly as the student posted it.
                Assert.Equal(title, SiteFixture.Value(page, "txtCustomTheme"));
                // GetNoRedirect stops at the redirect so its Location can be read; passing the
                // title sends the teacher to the grading list of batch 1.
                using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + audit, teacher,
                    SiteFixture.Form(page, "txtCustomTheme", title, "txtMessage", "同意", "btnAccede", "审核通过")))
                    Assert.StartsWith("/TeacherCenter/Thesis/ThesisTacheGrade.aspx?writebatchid=1", answer.Headers["Location"]);

                // The student's page now shows his title as passed, followed by the teacher's
                // message 同意.
                Assert.Matches("(?s)value=\"" + title + "\".*<td>审核通过</td>.*<td>同意</td>", site.Page(Index, student));
            }
            finally
            {
                // Whatever the choice wrote is deleted first, then the seed is rebuilt: batch
                // membership, theme choice 1, the kept own title, and the final theme with
                // TeacherID 2. After that the table is dropped and IsSelectedResultIssue goes back
                // to '1'.
                site.AcademicSql("DELETE FROM lw_Student_Theme_Finally WHERE StudentCode = '109991001'; DELETE FROM lw_Student_Theme WHERE StudentCode = '109991001';"
                    + "DELETE FROM lw_Student_CustomTheme WHERE StudentCode = '109991001'; DELETE FROM lw_Batch_Student WHERE StudentCode = '109991001';"
                    + "INSERT INTO lw_Batch_Student (WriteBatchID, StudentCode, RecruitBatchID, LevelID, SpecialityID, ApplyState) VALUES (1, '109991001', 1, 1, 1, '1');"
                    + "INSERT INTO lw_Student_Theme (WriteBatchID, StudentCode, ThemeID, SequenceID) VALUES (1, '109991001', 1, 1);"
                    + "INSERT INTO lw_Student_CustomTheme SELECT * FROM thesis_own_title; DROP TABLE thesis_own_title;"
                    + "INSERT INTO lw_Student_Theme_Finally (WriteBatchID, StudentCode, ThemeID, TeacherID) VALUES (1, '109991001', 1, 2);"
                    + "UPDATE jw_Thesis_WriteBatch SET IsSelectedResultIssue = '1' WHERE WriteBatchID = 1;");
            }
        }

        [Fact]
        public void Student_HandsInHisDraft_TheTeacherDownloadsAndGradesIt_AndTheStudentSeesTheGradeAndTheRemark()
        {
            // Nothing is changed before the try. The finally deletes the remarks before the drafts
            // because it finds the remarks through the drafts' StudentThemeWriteID.
            try
            {
                // the student hands in the draft of the stage open now
                CookieContainer student = site.SignIn("student");
                // Because stage 1 is open, the index links to its submit page with the query
                // string used below.
                Assert.Contains("<a href=SubmitThesis.aspx?writetacheid=1&writebatchid=1>提交稿件</a>", site.Page(Index, student));
                const string submit = "StudentCenter/Thesis/SubmitThesis.aspx?writetacheid=1&writebatchid=1";
                string draft = SiteFixture.Unique("my draft");
                // The draft string is sent as the content of the file kaiti.doc in the field
                // txtAddFile.
                Assert.Contains("alert(\"提交稿件成功！\")", site.Upload(submit, student, SiteFixture.Form(site.Page(submit, student), "btnSubmit", "提交稿件"),
                    "txtAddFile", "kaiti.doc", draft));

                // the teacher finds it among the drafts handed in, downloads it and the list of them
                CookieContainer teacher = site.SignIn("teacher");
                // Posting __EVENTTARGET LinkButton3 works as a click on that link button and opens
                // the tab whose SubmitStudent1 controls the next post fills.
                string page = site.Post(TeacherIndex, teacher, site.Page(TeacherIndex, teacher), "__EVENTTARGET", "LinkButton3");
                // Queries university 10999 and batch 1 with an empty name.
                page = site.Post(TeacherIndex, teacher, page, "SubmitStudent1$UniversityCodeList", "10999", "SubmitStudent1$dropWriteBatchid", "1",
                    "SubmitStudent1$txtRealName", "", "SubmitStudent1$ibtnQuery", "查询");
                // The student's row for theme 1 links to the stored file. The group captures the
                // path without its leading slash so Page can open it relative to the site.
                Match file = Regex.Match(page, "<td>李同学</td><td>109991001</td><td>演示学习中心</td><td>计算机应用技术的发展与应用</td><td><a href='/([^']+)'>查看</a>");
                // Passing the page as the message shows it if the row is not found.
                Assert.True(file.Success, page);
                // The download must return exactly the uploaded draft string.
                Assert.Equal(draft, site.Page(file.Groups[1].Value, teacher));
                string export;
                // The export button answers with a redirect, and its Location is opened below with
                // the leading slash trimmed.
                using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + TeacherIndex, teacher, SiteFixture.Form(page,
                    "__EVENTTARGET", "SubmitStudent1$lbtnImp", "SubmitStudent1$UniversityCodeList", "10999", "SubmitStudent1$dropWriteBatchid", "1")))
                    export = answer.Headers["Location"];
                // The export lists stage 开题报告 as handed in.
                Assert.Contains("<开题报告>已提交</开题报告>", site.Page(export.TrimStart('/'), teacher));

                // and grades it
                const string grade = "TeacherCenter/Thesis/ThesisTacheGradeAdd.aspx?writebatchid=1&writetacheid=1&themeid=1&studentcode=109991001&UniversityCode=10999&bname=2024LW";
                // The grading page's controls sit in a content placeholder, so their posted names
                // carry this prefix.
                const string field = "ctl00$ContentPlaceHolder1$";
                // Grade 80 is sent with a remark and an empty file field. Success shows as the
                // grading list link in the answer.
                Assert.Contains("ThesisTacheGrade.aspx?writebatchid=1", site.Upload(grade, teacher, SiteFixture.Form(site.Page(grade, teacher),
                    field + "dropTacheMark", "80", field + "txtTeacherRemark", "选题明确，进度合理。", field + "btnOK", "确定"), field + "txtAddFile", "", ""));

                // the student sees the grade of the stage and the remark
                Assert.Contains("<td>良好</td><td><a href=SubmitThesis.aspx", site.Page(Index, student));
                // The remark page of stage 1 of batch 1 shows the mark given above, 80, as 良好.
                page = site.Page("StudentCenter/Thesis/ThesisComment.aspx?writebatchid=1&writetacheid=1&tachename=%E5%BC%80%E9%A2%98%E6%8A%A5%E5%91%8A", student);
                Assert.Contains("<tr><th>环节成绩</th><td>良好</td></tr><tr><th>教师评语</th><td>选题明确，进度合理。</td></tr>", page);
            }
            finally
            {
                site.AcademicSql("DELETE FROM lw_Student_TacheRemark WHERE StudentThemeWriteID IN (SELECT StudentThemeWriteID FROM lw_Student_ThemeWrite WHERE StudentCode = '109991001');"
                    + "DELETE FROM lw_Student_ThemeWrite WHERE StudentCode = '109991001';");
            }
        }

        [Fact]
        public void Teacher_AddsATutorialMaterial_ThatTheStudentFindsAndDownloads()
        {
            // The finally deletes every tutorial material except TutorialDatumID 1 and every
            // excellent thesis, which keeps the seeded material.
            try
            {
                // the teacher's menu leads to his thesis pages, whose add button opens the adding page,
                // where he adds a material of theme 1
                CookieContainer teacher = site.SignIn("teacher");
                Assert.Contains("<a href=\"/TeacherCenter/Thesis/index.aspx\" target=\"mainFrame\"", site.Page("TeacherCenter/Left.aspx", teacher));
                // The add button does not open the adding page itself; its answer carries script
                // that calls openWindowAdd, so the test opens the page directly.
                string page = site.Post(TeacherIndex, teacher, site.Page(TeacherIndex, teacher), "ThemeTutorialdatum1$btnOK", "添加");
                Assert.Contains("function openWindowAdd(url, features)", page);
                Assert.Contains("openWindowAdd('ThemeTutorialdatumAdd.aspx'", page);
                const string add = "TeacherCenter/Thesis/ThemeTutorialdatumAdd.aspx";
                string title = SiteFixture.Unique("论文格式"), content = SiteFixture.Unique("template");
                // The content string is uploaded as the file template.doc in the field
                // dropSavePath.
                Assert.Contains("alert('增加论题资料完成')", site.Upload(add, teacher, SiteFixture.Form(site.Page(add, teacher),
                    "dropThemeId", "1", "txtDatumtitle", title, "txtDatumContent", "按此排版", "btnOk", "确定"), "dropSavePath", "template.doc", content));
                // The teacher's index lists the new material under theme 1's name.
                Assert.Contains("<td>计算机应用技术的发展与应用</td><td>" + title + "</td><td>按此排版</td>", site.Page(TeacherIndex, teacher));

                // the student finds it through his thesis' 论题资料 and downloads it
                CookieContainer student = site.SignIn("student");
                // The 論题资料 link is absolute. The group keeps the path after the host so it can be
                // opened against the fixture's base address.
                Match tutorial = Regex.Match(site.Page(Index, student), "<a href=\"http://[^/]+/([^\"]+)\">论题资料</a>");
                Assert.Equal("StudentCenter/Thesis/ThemeTutorialdatum.aspx?teacherid=2&themeid=1", tutorial.Groups[1].Value);
                // The href is HTML-encoded in the page, so HtmlDecode turns &amp; back into &
                // before the link is opened.
                Match download = Regex.Match(site.Page(tutorial.Groups[1].Value, student), "<td>" + title + "</td><td>按此排版</td><td>\\s*<a id=\"[^\"]+\" href=\"([^\"]+)\" target=\"_blank\">下载</a>");
                Assert.True(download.Success);
                Assert.Equal(content, site.Page("StudentCenter/Thesis/" + WebUtility.HtmlDecode(download.Groups[1].Value), student));

                // the link without his student code asks for an excellent thesis: refused while the
                // material is none, downloaded once it is one of his university's
                string excellent = "StudentCenter/Thesis/" + WebUtility.HtmlDecode(download.Groups[1].Value).Replace("&studentcode=109991001", "&excellentthesisid=1");
                // Without an lw_ExcellentThesis row 1, the link that carries excellentthesisid
                // instead of studentcode is refused.
                using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + excellent, student))
                    Assert.Contains("您没有下载此任务的权限", SiteFixture.Text(answer));
                // Copies the new material's title and SavePath into excellent thesis 1 of batch 1
                // and theme 1, so the same link now reaches that file.
                site.AcademicSql("INSERT INTO lw_ExcellentThesis (ExcellentThesisID, StudentCode, WriteBatchID, ThemeID, StuThesisTheme, SavePath) "
                    + "SELECT 1, '109991001', 1, 1, DatumTitle, SavePath FROM lw_TutorialDatum WHERE DatumTitle = '" + title + "'");
                Assert.Equal(content, site.Page(excellent, student));
            }
            finally
            {
                site.AcademicSql("DELETE FROM lw_TutorialDatum WHERE TutorialDatumID <> 1; DELETE FROM lw_ExcellentThesis;");
            }
        }

        [Fact]
        public void Teacher_SendsAMessage_ThatReachesTheStudent()
        {
            try
            {
                CookieContainer teacher = site.SignIn("teacher");
                // Opens the message page as the teacher writing to the student on theme 1, with an
                // insert to submit.
                const string message = "TeacherCenter/Thesis/Message.aspx?ren=teacher&writebatchid=1&studentcode=109991001&teacherid=2&themeid=1&command=insert&submit=true";
                string text = SiteFixture.Unique("注意格式");
                Assert.Contains("alert('保存对话完成')", site.Post(message, teacher, site.Page(message, teacher), "txtMessage", text, "btnOK", "确定"));

                // The student's index shows the message with some first cell, then the text, then
                // an empty cell.
                Assert.Matches("<td>[^<]+</td><td>" + text + "</td><td>&nbsp;</td>", site.Page(Index, site.SignIn("student")));
            }
            finally
            {
                // Deletes every topic except TopicID 1, which keeps the seeded one.
                site.AcademicSql("DELETE FROM lw_ThemeWrite_Topic WHERE TopicID <> 1;");
            }
        }
    }
}
