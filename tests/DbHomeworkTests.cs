/*
 * Tests online homework, offline homework and exercises end to end on the running site. Homework
 * records and papers are stored directly through the business logic and data-access classes, and
 * the rest goes through the pages as the teacher and the student. Paper and Answer build a
 * one-question paper and answer sheets as IMS XML with the QTM types. OpenOnlineHomework and
 * OpenExercise store a homework, have the teacher open it, and return the student's page for it.
 * Row cuts one table row out of a page and is also used by DbArticleCmsMallTests to find list
 * rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using QTM;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.LorriTroFactories.SOLRARIXExercise;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using Xunit;
using ExerciseTestPaper = SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.TestPaper;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The online homework, the offline homework and the exercises on the database, done
    /// through the running site by the seeded teacher and student of course 1. A paper comes from
    /// the item bank's web service (not here): the tests store the homework and its paper as the
    /// teacher's item-bank pages would, through the same logic and data access, and do the rest on
    /// the pages.
    /// </summary>
    [Collection("Site")]
    public class DbHomeworkTests
    {
        /// <summary>
        /// This is the fixture shared by the "Site" collection, which gives each test its sign-ins
        /// and page requests against the same running site.
        /// </summary>
        readonly SiteFixture site;

        public DbHomeworkTests(SiteFixture site)
        {
            this.site = site;
        }

        // A paper of one single choice question of 5 points (B is right), and an answer sheet.
        static string Paper()
        {
            // The paper has one section with one single-choice question worth Score "5".
            // CorrectAnswer "B" names the ChoiceItem with id B, so an answer of B earns the 5
            // points.
            QTM.TestPaper paper = new QTM.TestPaper("paper-1", "测验");
            TestPaperSection section = new TestPaperSection { ID = "s1", Title = "第一部分", JudgementRuleContent = "" };
            SingleChoice single = new SingleChoice { ID = "q1", Title = "q1", Content = "一加一", Prompt = "选一项", Score = "5", DefaultScore = "0", CorrectAnswer = "B" };
            single.ChoiceItems.Add(new ChoiceItem("A", "1"));
            single.ChoiceItems.Add(new ChoiceItem("B", "2"));
            section.Question.Add(single);
            paper.TestPaperSection.Add(section);
            // The paper is serialized to IMS XML, the form that both the homework store and the
            // exercise store take as paper content.
            return paper.ToIMSXML();
        }

        static string Answer(string choice)
        {
            TestPaperAnswer answer = new TestPaperAnswer("answer-1") { SubmitTime = DateTime.Now };
            // The answer is keyed by "q1", the same id as the paper's question, so the sheet's
            // value is matched to that question when the answer is scored.
            answer.QuestionAnswer.Add("q1", new SingleChoiceAnswer { ID = "q1", Value = choice });
            return answer.ToIMSXML();
        }

        internal static string Row(string page, string text)
        {
            // The tempered pattern (?:(?!</tr>).)* cannot run past a </tr>, so the match stays
            // within one row. Singleline lets "." cross line breaks. Regex.Escape makes text such
            // as "HomeworkHistoryReview.aspx" match literally, dot included. The first matching
            // row wins.
            Match row = Regex.Match(page, "<tr>((?:(?!</tr>).)*" + Regex.Escape(text) + "(?:(?!</tr>).)*)</tr>", RegexOptions.Singleline);
            // Callers get the row's inner HTML or a failed test, so they never receive an empty
            // row to search.
            Assert.True(row.Success, text + " is not listed");
            return row.Groups[1].Value;
        }

        /// <summary>
        /// The teacher's online homework of the paper (one single choice question, B is right) on
        /// course 1, stored as the item-bank pages store it and opened in the batch state change;
        /// gives the student's DoHomework page (from the root) that the course's homework list links.
        /// </summary>
        internal static string OpenOnlineHomework(SiteFixture site, string name)
        {
            // The start is one day back, so the homework's dates already cover the present, and
            // the fraction of a second is cut off. For example, 10:15:30.7 becomes 10:15:30, and
            // the query window at 351 then runs from 10:14:30 to 10:16:30 around the stored start.
            DateTime start = DateTime.Now.AddDays(-1);
            start = start.AddTicks(-(start.Ticks % TimeSpan.TicksPerSecond));
            Online_e_Exercise exercise = new Online_e_Exercise
            {
                ExerciseId = Guid.NewGuid(), ExerciseName = name, ExerciseDesc = "", ExerciseType = 2, PaperBuildingMode = 2,
                ShowAnswerCondition = "", MaxTimesOfTrying = 3, StartDate = start, EndDate = start.AddDays(30), Chapters = "",
                QuestionSource = 3, QuestionType = "1,1,1,", CourseID = 1, CreatorId = 2, CreateName = "张老师",
                CreateTime = DateTime.Now, PaperNum = 1, PassScore = 60
            };
            // The exercise is added first, and the paper is then added with the exercise's id,
            // which ties the paper to this homework.
            new Online_e_ExerciseLogic().Add(exercise);
            new Online_e_TestPaperLogic().Add(new Online_e_TestPaper { TestPaperId = Guid.NewGuid(), TestPaperName = name, Mode = 1, TestPaperContent = Paper(), DisplayTime = DateTime.Now, CreatorId = 2, Creator = "张老师" }, exercise.ExerciseId);

            // the teacher opens the course's homework, closed when set, in the batch state change
            CookieContainer teacher = site.SignIn("teacher");
            string url = "TeacherCenter/OnLineJob/CourseExercise/CourseExerciseChangeState.aspx";
            // The batch page is searched over a two-minute window around the start, which narrows
            // the list to homework set at that moment.
            string from = start.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss"), to = start.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss");
            string page = site.Page(url, teacher);
            // Posting the page through Form with the query button reruns the search with these
            // filters, and its reply is the grid the next lines work on.
            page = site.Page(url, teacher, SiteFixture.Form(page, "ChangeState1$txtBeginDate", from, "ChangeState1$txtEndDate", to,
                "ChangeState1$ddlUniversity", "-1", "ChangeState1$btnQuery", "查询", "rblState", "0"));
            // Exactly one checkbox named for ctl02, the grid's first data row, must be found,
            // which shows the search returned at least one row. That row is the one enabled next.
            Assert.Single(Regex.Matches(page, "name=\"ChangeState1\\$GridViewList\\$ctl02\\$ChkOption\""));
            // The same filters are posted again with the first row ticked and the batch-enable
            // button, so the postback acts on the grid just shown.
            Assert.Contains("批量启用成功", site.Page(url, teacher, SiteFixture.Form(page, "ChangeState1$txtBeginDate", from, "ChangeState1$txtEndDate", to,
                "ChangeState1$ddlUniversity", "-1", "ChangeState1$GridViewList$ctl02$ChkOption", "on", "ChangeState1$btnChange", "批量启用", "rblState", "0")));

            // the student finds it on the course's homework list
            string list = Row(site.Page("StudentCenter/OnLineJob/StudentCourseExerciseTest.aspx?CourseID=1", site.SignIn("student")), name);
            // The DoHomework href is relative to the student's OnLineJob folder, so that folder is
            // put in front of it. HtmlDecode restores the & characters in its query string.
            return "StudentCenter/OnLineJob/" + WebUtility.HtmlDecode(Regex.Match(list, "href=\"(DoHomework.aspx\\?[^\"]*)\"").Groups[1].Value);
        }

        [Fact]
        public void OnlineHomework_OpenedByTheTeacher_IsDoneByTheStudent_AndTheAutomaticScoreShowsToBoth()
        {
            string name = "在线作业" + DateTime.Now.Ticks.ToString("x");
            string doHomework = OpenOnlineHomework(site, name);

            // the student submits the right answer
            CookieContainer student = site.SignIn("student");
            string page = site.Page(doHomework, student);
            Assert.Contains("一加一", page);
            // The right answer B goes into the paper control's hidden result field, and the form
            // is submitted with the submit button.
            site.Page(doHomework, student, SiteFixture.Form(page, "uc_testPaper$txtAssessmentResult", Answer("B"), "btn_Submit", "提交"));

            // the automatic mark: 5 points in the student's history and in the teacher's search
            string history = site.Page(doHomework.Replace("DoHomework", "HomeworkHistoryList"), student);
            // The row with the review link must show 5 and then 0, the automatic mark for the one
            // correct answer.
            Assert.Matches("</td><td>5</td><td>0</td><td>", Row(history, "HomeworkHistoryReview.aspx"));
            CookieContainer teacher = site.SignIn("teacher");
            page = site.Page("TeacherCenter/Exercise/OnLine/JobScore.aspx", teacher);
            // The teacher's score search is run for the student code that the offline test also
            // uses.
            page = site.Page("TeacherCenter/Exercise/OnLine/JobScore.aspx", teacher, SiteFixture.Form(page, "ctl00$ContentPlaceHolder1$txtStudentcode", "109991001", "ctl00$ContentPlaceHolder1$btnQuery", "查询"));
            Assert.Contains("<td>" + name + "</td><td>5</td>", Row(page, name));
        }

        [Fact]
        public void OfflineHomework_SetByTheTeacher_IsUploadedByTheStudent_AndTheTeachersMarkShowsToTheStudent()
        {
            string name = "离线作业" + DateTime.Now.Ticks.ToString("x");
            const string detail = "ctl00$ContentPlaceHolder1$DetailsViewTb_e_OffLineJob$";
            CookieContainer teacher = site.SignIn("teacher");
            string page = site.Page("TeacherCenter/OfflineHw/Detail.aspx?Op=add&CourseID=1", teacher);
            // The add page is posted with the status and platform-submission boxes ticked. Its
            // reply must confirm that the homework was added.
            Assert.Contains("增加离线作业成功", site.Page("TeacherCenter/OfflineHw/Detail.aspx?Op=add&CourseID=1", teacher, SiteFixture.Form(page,
                detail + "TextBoxJobName", name, detail + "TextBoxJobDescription", "写一篇短文", detail + "TextBoxBeginDate", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"),
                detail + "TextBoxEndDate", DateTime.Now.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss"), detail + "CheckBoxStatus", "on", detail + "CheckBoxPlatformSubmit", "on", detail + "ButtonInsertOk", "布置")));
            // The homework's JobID is read from its Mark link in the teacher's list, and the
            // submit, mark and edit pages are all reached with it.
            string job = Regex.Match(Row(site.Page("TeacherCenter/OfflineHw/HwList.aspx?CourseId=1", teacher), name), "Mark.aspx\\?JobID=(\\d+)").Groups[1].Value;

            // the student uploads a file for it from the course's homework list
            CookieContainer student = site.SignIn("student");
            Assert.Contains(">上交</a>", Row(site.Page("StudentCenter/OfflineHw/HwList.aspx?CourseId=1", student), name));
            // The uploaded content is made by SiteFixture.Unique, so the download compared at 408
            // is shown to be this upload's file.
            string submit = "StudentCenter/OfflineHw/HwSubmit.aspx?JobID=" + job + "&StudentCode=109991001", answer = SiteFixture.Unique("my answer");
            page = site.Page(submit, student);
            // The upload posts the details view's ctl01 control as __EVENTTARGET, with the file
            // field named answer.doc and the unique text as its content.
            Assert.Contains("提交作业成功", site.Upload(submit, student, SiteFixture.Form(page, "__EVENTTARGET", "DetailsViewTb_r_StudentJobRecord$ctl01", "__EVENTARGUMENT", ""),
                "DetailsViewTb_r_StudentJobRecord$FileUploadUploadFileName", "answer.doc", answer));

            // the teacher finds the upload among the course's students and marks it
            string upload = Row(site.Page("TeacherCenter/OfflineHw/Mark.aspx?JobID=" + job, teacher), "109991001");
            // The stored file is listed under the student code, an underscore, digits and .doc,
            // not under the name it was uploaded with.
            Assert.Matches(">109991001_\\d+\\.doc</a>", upload);
            // The file link is root-relative ('/…'). The captured path drops that slash, matching
            // the other page paths given to site.Page, and the body read from it must equal the
            // uploaded text.
            Assert.Equal(answer, site.Page(Regex.Match(upload, "href='/([^']*)' target=\"_blank\">109991001_").Groups[1].Value, teacher));
            string mark = "TeacherCenter/OfflineHw/" + WebUtility.HtmlDecode(Regex.Match(upload, "href=\"(MarkDetail.aspx\\?[^\"]*)\"").Groups[1].Value);
            page = site.Page(mark, teacher);
            const string record = "ctl00$ContentPlaceHolder1$DetailsViewTb_r_StudentJobRecord$";
            site.Page(mark, teacher, SiteFixture.Form(page, "__EVENTTARGET", record + "ctl01", "__EVENTARGUMENT", "", record + "TextBoxScore", "88", record + "TextBoxEvaluation", "写得很好"));

            // the student sees the mark and the comment
            string view = WebUtility.HtmlDecode(Regex.Match(Row(site.Page("StudentCenter/OfflineHw/HwList.aspx?CourseId=1", student), name), "href=\"(HwView.aspx\\?[^\"]*)\"").Groups[1].Value);
            page = site.Page("StudentCenter/OfflineHw/" + view, student);
            Assert.Contains("<td>成绩</td><td>88.0</td>", page);
            Assert.Contains("<td>评语</td><td>写得很好</td>", page);
        }

        // a marking grade read (and so cached), then changed and removed: each read gives its state
        [Fact]
        public void OperatingRecord_ReadThenChangedAndRemoved_IsReadAsItIsNow()
        {
            var logic = new TALRENIX.LMS.BusinessLogic.OfflineHw.OperatingRecordsLogic();
            string code = SiteFixture.Unique("R");
            logic.Add(new TALRENIX.LMS.BusinessEntities.OfflineHw.OperatingRecords(code, "优", 1, 90));
            Assert.Equal("优", logic.GetById(code).RecordsName);
            logic.Save(new TALRENIX.LMS.BusinessEntities.OfflineHw.OperatingRecords(code, "良", 1, 80));
            Assert.Equal("良", logic.GetById(code).RecordsName);
            logic.Remove(code);
            // After Remove, GetById must throw the not-found exception and not return the record
            // that the earlier reads may have cached.
            Assert.Throws<TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions.OperatingRecordsNotFoundException>(() => logic.GetById(code));
        }

        [Fact]
        public void OfflineHomework_TheFileThatTheTeacherSets_IsDownloadedByTheStudentFromHisHomeworkList()
        {
            string name = SiteFixture.Unique("离线作业"), add = "TeacherCenter/OfflineHw/Detail.aspx?Op=add&CourseID=1";
            const string detail = "ctl00$ContentPlaceHolder1$DetailsViewTb_e_OffLineJob$";
            CookieContainer teacher = site.SignIn("teacher");
            // Upload sends the form together with a text file whose name comes from
            // SiteFixture.Unique. The file's content is what the student must later download.
            Assert.Contains("增加离线作业成功", site.Upload(add, teacher, SiteFixture.Form(site.Page(add, teacher), detail + "TextBoxJobName", name,
                detail + "TextBoxJobDescription", "读第一章", detail + "TextBoxBeginDate", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"),
                detail + "TextBoxEndDate", DateTime.Now.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss"), detail + "CheckBoxStatus", "on", detail + "ButtonInsertOk", "布置"),
                detail + "FileUploadJobFileName", SiteFixture.Unique("task") + ".txt", "the chapter's questions"));

            CookieContainer student = site.SignIn("student");
            string download = "StudentCenter/OfflineHw/" + WebUtility.HtmlDecode(Regex.Match(Row(site.Page("StudentCenter/OfflineHw/HwList.aspx?CourseId=1", student), name),
                "href=\"(HwDownload.aspx\\?[^\"]*)\"").Groups[1].Value);
            string page = site.Page(download, student);
            // The file name is a postback link, so the download is a post of that link's control
            // name, and the reply body is the file itself.
            string file = Regex.Match(page, "__doPostBack\\(&#39;([^&]*lbJobFileName)&#39;").Groups[1].Value;
            Assert.Equal("the chapter's questions", site.Page(download, student, SiteFixture.Form(page, "__EVENTTARGET", file, "__EVENTARGUMENT", "")));
        }

        // two homework of the course set the same day: the second, edited with the first's file
        // name, is refused it, and the first replaces its own file under that name
        [Fact]
        public void OfflineHomework_EditedWithTheFileNameOfAnotherHomework_KeepsItsFile_AndReplacesItsOwn()
        {
            // Both edits below upload a file under this one name. The first homework gets the file
            // when it is created, and the second is created without any file.
            string first = SiteFixture.Unique("离线作业"), second = SiteFixture.Unique("离线作业"), file = SiteFixture.Unique("task") + ".txt";
            const string add = "TeacherCenter/OfflineHw/Detail.aspx?Op=add&CourseID=1", detail = "ctl00$ContentPlaceHolder1$DetailsViewTb_e_OffLineJob$";
            string begin = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"), end = DateTime.Now.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");
            CookieContainer teacher = site.SignIn("teacher");
            Assert.Contains("增加离线作业成功", site.Upload(add, teacher, SiteFixture.Form(site.Page(add, teacher), detail + "TextBoxJobName", first,
                detail + "TextBoxJobDescription", "读第一章", detail + "TextBoxBeginDate", begin, detail + "TextBoxEndDate", end,
                detail + "CheckBoxStatus", "on", detail + "ButtonInsertOk", "布置"), detail + "FileUploadJobFileName", file, "the first questions"));
            Assert.Contains("增加离线作业成功", site.Post(add, teacher, site.Page(add, teacher), detail + "TextBoxJobName", second,
                detail + "TextBoxJobDescription", "读第二章", detail + "TextBoxBeginDate", begin, detail + "TextBoxEndDate", end,
                detail + "CheckBoxStatus", "on", detail + "ButtonInsertOk", "布置"));
            // The teacher's list is read once, before any edit. The edit function finds each
            // homework's JobID in this list by its name.
            string list = site.Page("TeacherCenter/OfflineHw/HwList.aspx?CourseId=1", teacher);
            // edit posts the edit page with the unchanged dates and the shared file name. Only the
            // file content varies, and the function returns the page's reply.
            Func<string, string, string> edit = (name, content) =>
            {
                string path = "TeacherCenter/OfflineHw/Detail.aspx?Op=edit&JobID=" + Regex.Match(Row(list, name), "Mark.aspx\\?JobID=(\\d+)").Groups[1].Value;
                string page = site.Page(path, teacher);
                return site.Upload(path, teacher, SiteFixture.Form(page, detail + "TextBoxJobName", name, detail + "TextBoxJobDescription", "读书",
                    detail + "TextBoxBeginDate", begin, detail + "TextBoxEndDate", end, detail + "CheckBoxStatus", "on", detail + "ButtonUpdateOk", "修改"),
                    detail + "FileUploadJobFileName", file, content);
            };
            // download always fetches the first homework's file, signing in as the student, so it
            // shows what that homework holds after each edit.
            Func<string> download = () =>
            {
                CookieContainer student = site.SignIn("student");
                string path = "StudentCenter/OfflineHw/" + WebUtility.HtmlDecode(Regex.Match(Row(site.Page("StudentCenter/OfflineHw/HwList.aspx?CourseId=1", student), first),
                    "href=\"(HwDownload.aspx\\?[^\"]*)\"").Groups[1].Value);
                string page = site.Page(path, student);
                return site.Page(path, student, SiteFixture.Form(page, "__EVENTTARGET", Regex.Match(page, "__doPostBack\\(&#39;([^&]*lbJobFileName)&#39;").Groups[1].Value, "__EVENTARGUMENT", ""));
            };

            // The second homework's edit must be refused with the same-name message, and the next
            // line shows the first homework's file unchanged.
            Assert.Contains("同名文件已经存在", edit(second, "the second questions"));
            Assert.Equal("the first questions", download());
            // Editing the first homework with its own file name is accepted, and its file's
            // content is replaced.
            Assert.Contains("修改离线作业成功", edit(first, "the new first questions"));
            Assert.Equal("the new first questions", download());
        }

        /// <summary>
        /// The teacher's exercise of the paper on course 1, stored as the item-bank pages store it
        /// and opened on the exercise list; gives the student's page of it (from the root) that the
        /// course's exercise list links.
        /// </summary>
        internal static string OpenExercise(SiteFixture site, string name, string paper = null)
        {
            // The exercise's StartDate one day back and EndDate ten days ahead put the present
            // inside its dates. MaxTimesOfTrying 3 is the limit that the student's list shows
            // later.
            Exercise exercise = new Exercise
            {
                ExerciseId = Guid.NewGuid(), ExerciseName = name, ExerciseDesc = "", ExerciseType = 2, PaperBuildingMode = 1,
                ShowAnswerCondition = "", MaxTimesOfTrying = 3, StartDate = DateTime.Now.AddDays(-1), EndDate = DateTime.Now.AddDays(10),
                Chapters = "", QuestionSource = 3, QuestionType = "1,1,1,", CourseID = 1, CreatorId = 2, CreateName = "张老师",
                CreateTime = DateTime.Now, PaperNum = 1, PassScore = 60
            };
            DataAccessFactory.CreateExercise().Add(exercise);
            // Without a paper argument, the one-question single-choice paper is stored. The essay
            // test passes its own paper instead.
            DataAccessFactory.CreateTestPaper().Add(new List<ExerciseTestPaper> { new ExerciseTestPaper(Guid.NewGuid(), exercise.ExerciseId, name, 1, paper ?? Paper(), 0, DateTime.Now, 2, DateTime.Now, "张老师") });

            // the teacher opens the exercise, closed when added, on the exercise list
            CookieContainer teacher = site.SignIn("teacher");
            string page = site.Page("SOLRARIXExercise/Teacher/Default.aspx", teacher);
            // The open/close control is a postback link in the exercise's row, and posting it
            // opens the exercise.
            string open = Regex.Match(Row(page, name), "__doPostBack\\(&#39;([^&]*lb_OpenClose)&#39;").Groups[1].Value;
            // After the postback, the exercise's row must read 打开 before the student's list is
            // checked.
            Assert.Contains(">打开</span>", Row(site.Page("SOLRARIXExercise/Teacher/Default.aspx", teacher, SiteFixture.Form(page, "__EVENTTARGET", open, "__EVENTARGUMENT", "")), name));

            Assert.Contains("Homework.aspx?ExerciseID=" + exercise.ExerciseId, Row(site.Page("Student/ExerciseList.aspx?CourseID=1", site.SignIn("student")), name));
            // The returned path starts at the site root and carries the exercise's id. The essay
            // test cuts that id back out after the "=".
            return "Student/Homework.aspx?ExerciseID=" + exercise.ExerciseId;
        }

        [Fact]
        public void Exercise_OpenedByTheTeacher_IsDoneByTheStudent_AndTheResultIsKept()
        {
            string name = "练习" + DateTime.Now.Ticks.ToString("x");
            string homework = OpenExercise(site, name);
            // listed for the student by its type (2, online homework) and paper mode (1)
            Assert.Contains(new SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.StudentHomeworkLogic().GetStudentHomework(1, "109991001", 2, 1, -1), h => h.ExerciseName == name);

            // the student does it: a wrong answer, then the right one
            CookieContainer student = site.SignIn("student");
            // The page is read again before each submission, so each answer is posted with the
            // form of a fresh attempt: A first, then B.
            foreach (string choice in new[] { "A", "B" })
            {
                string page = site.Page(homework, student);
                Assert.Contains("一加一", page);
                Assert.Contains("提交成功", site.Page(homework, student, SiteFixture.Form(page, "uc_testPaper$txtAssessmentResult", Answer(choice), "btn_Submit", "提交")));
            }

            // kept: two submissions and the best score 5 on the student's list, two submitted and
            // marked on the teacher's
            string row = Row(site.Page("Student/ExerciseList.aspx?CourseID=1", student), name);
            // The row must show 2 attempts of the 3 allowed and the best score, 5, from the B
            // attempt.
            Assert.Matches(">2</span>/<span[^>]*>3</span>\\s*</td><td>5<", row);
            // The teacher's list must show 2/2 for this exercise.
            Assert.Contains(">2/2</span>", Row(site.Page("SOLRARIXExercise/Teacher/Default.aspx", site.SignIn("teacher")), name));
        }

        // a homework of a question that the teacher marks: marked, it stays marked when he opens it again
        [Fact]
        public void Exercise_MarkedByTheTeacher_StaysMarked_WhenHeOpensItAgain()
        {
            QTM.TestPaper essay = new QTM.TestPaper("paper-2", "简答");
            TestPaperSection section = new TestPaperSection { ID = "s1", Title = "第一部分", JudgementRuleContent = "" };
            // The paper holds one extended-text question worth 10 points, with no answer key, so
            // the teacher's marking is what finishes it.
            section.Question.Add(new ExtendedText("q1", "q1") { Content = "计算机由哪几部分组成", Score = "10" });
            essay.TestPaperSection.Add(section);
            string homework = OpenExercise(site, "练习" + DateTime.Now.Ticks.ToString("x"), essay.ToIMSXML());

            CookieContainer student = site.SignIn("student");
            TestPaperAnswer answer = new TestPaperAnswer("answer-1") { SubmitTime = DateTime.Now };
            answer.QuestionAnswer.Add("q1", new ExtendedTextAnswer { ID = "q1", Value = "五大部件" });
            Assert.Contains("提交成功", site.Page(homework, student, SiteFixture.Form(site.Page(homework, student), "uc_testPaper$txtAssessmentResult", answer.ToIMSXML(), "btn_Submit", "提交")));

            CookieContainer teacher = site.SignIn("teacher");
            // The exercise id is the text after the first "=" in the student's Homework path.
            string students = site.Page("SOLRARIXExercise/Teacher/HomeworkJudge/StudentList.aspx?CourseID=1&ExerciseID=" + homework.Substring(homework.IndexOf('=') + 1), teacher);
            // The homework id is the 36-character GUID in the marking link of the teacher's
            // student list.
            string id = Regex.Match(students, @"MarkExercise\.aspx\?HomeworkID=([0-9a-fA-F-]{36})").Groups[1].Value;
            string mark = "SOLRARIXExercise/Teacher/MarkExercise.aspx?HomeworkID=" + id;
            Assert.Contains("提交成功！", site.Page(mark, teacher, SiteFixture.Form(site.Page(mark, teacher), "btn_Submit", "提交评阅")));
            // The marking page is opened once more after the submission, and the next line checks
            // that this reopening leaves the stored state at MarkFinished.
            site.Page(mark, teacher);
            Assert.Equal(SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.HomeworkState.MarkFinished, new SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.HomeworkLogic().GetById(new Guid(id)).State);
        }
    }
}
