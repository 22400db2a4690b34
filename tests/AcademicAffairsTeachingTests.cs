/*
 * Exercises the student's and the teacher's everyday academic pages by fetching and posting them
 * as signed-in users and matching the HTML answers. Three helpers read the pages: Name finds the
 * name a control posts under, LinkInRow finds a grid row's postback target, and Redirect reads
 * where a page sends the browser. Tests that change data undo it in finally blocks, some by
 * deleting every row of a table. Those tests therefore rely on the "Site" collection, which xUnit
 * runs one test at a time on one shared fixture.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The student's and the teacher's jobs on the academic-affairs database beyond his record: the
    /// academic year's registration, the course selection, the exam booking, the applications
    /// (grade re-check, preference, study status change, course and unified exam exemptions), the
    /// queries, the notices, the assistance's opinion, the open courses, the teacher's exam batch
    /// lists and his record, each through its page as the seeded account. Each test puts the
    /// seeded rows back as it found them.
    /// </summary>
    [Collection("Site")]
    public class AcademicAffairsTeachingTests
    {
        readonly SiteFixture site;

        public AcademicAffairsTeachingTests(SiteFixture site)
        {
            this.site = site;
        }

        const string Manage = "StudentCenter/TeachingManage/";
        const string SelectCourseList = Manage + "StudentSelectCourseList.aspx";
        /// <summary>
        /// SelectCourseInfo lies in the query folder, not under Manage; it is the student's
        /// selection record where a chosen course shows up.
        /// </summary>
        const string SelectCourseInfo = "StudentCenter/TeachingQuery/StudentSelectCourseInfo.aspx";

        // the name that the page posts a control of that id under (a master page prefixes it)
        static string Name(string page, string id)
        {
            // The optional group takes one prefix of word characters and dollar signs that ends in
            // a dollar, so both "btnSave" and a container path ending in "$btnSave" match. The
            // first matching name in the page wins, and no match gives the empty string.
            return Regex.Match(page, "name=\"((?:[\\w$]+\\$)?" + Regex.Escape(id) + ")\"").Groups[1].Value;
        }

        // where the page sends the browser, as the browser reads it (the site writes the address in
        // UTF-8, and a browser reads it so)
        string Redirect(string view, CookieContainer cookies)
        {
            // The Location header of GetNoRedirect's answer is read, and a missing header gives
            // the empty string. Its characters go back to bytes through ISO-8859-1, which maps the
            // 256 byte values one to one. Those bytes are read as UTF-8 and the percent escapes
            // are decoded last, so a Chinese message in the address comes out as text the tests
            // can compare.
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + view, cookies))
                return WebUtility.UrlDecode(System.Text.Encoding.UTF8.GetString(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(answer.Headers["Location"] ?? "")));
        }

        // the postback target of the link of that id in the row of the grid that shows the text
        static string LinkInRow(string page, string text, string id)
        {
            // Each (?:(?!</tr>).) step refuses to cross a row end, so the text and the
            // __doPostBack call must lie in the same row; Singleline lets the dot span the row's
            // line breaks. &#39; is the HTML-encoded quote around the target. The captured target
            // ends in $ and the id, and the tests post it as __EVENTTARGET.
            return Regex.Match(page, "<tr[^>]*>(?:(?!</tr>).)*" + Regex.Escape(text) + "(?:(?!</tr>).)*?__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;",
                RegexOptions.Singleline).Groups[1].Value;
        }

        [Fact]
        public void Student_RegistersForTheAcademicYear_AndTheRegistrationShowsAsDone()
        {
            const string view = Manage + "StudentAcademicYearReg.aspx";
            CookieContainer cookies = site.SignIn("student");
            try
            {
                string page = site.Page(view, cookies);
                Assert.Contains("<span id=\"lblYearName\">2024学年</span>", page);
                // Posting txtRemark with the register button stores the registration. The cleanup
                // removes his jw_StuAcademicYear_Reg rows, so the next run starts unregistered.
                Assert.Contains("alert(\"注册成功\")", site.Post(view, cookies, page, "txtRemark", "按时注册", "btnSave", "注册"));
                Assert.Contains("<span id=\"lblRegInfo\">已注册</span>", site.Page(view, cookies));
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_StuAcademicYear_Reg WHERE StudentCode = '109991001'");
            }
        }

        // C003 of his plan: chosen (a second time refused), in his selection record, dropped
        [Fact]
        public void Student_SelectsACourseOfHisPlan_FindsItInHisRecord_AndDropsIt()
        {
            CookieContainer cookies = site.SignIn("student");
            try
            {
                string page = site.Page(SelectCourseList, cookies);
                string select = LinkInRow(page, "高等数学", "btnSelectCourse");
                // The same selection is posted twice from one fetched page. The first post stores
                // C003 and the second is refused as a duplicate, so the refusal comes from what
                // was stored, since the posted page is identical.
                Assert.Contains("alert(\"选课成功！\")", site.Post(SelectCourseList, cookies, page, "__EVENTTARGET", select, "txtStudyCouMode", "06"));
                Assert.Contains("alert(\"该课程已选，不能重复选课\")", site.Post(SelectCourseList, cookies, page, "__EVENTTARGET", select, "txtStudyCouMode", "06"));
                Assert.Matches("<td>高等数学</td><td>必修</td><td>非统设</td><td>自由选课</td><td>4</td>", site.Page(SelectCourseInfo, cookies));

                // The drop link is looked up in a fresh copy of the list, which shows the row as
                // chosen.
                page = site.Page(SelectCourseList, cookies);
                string answer = site.Post(SelectCourseList, cookies, page, "__EVENTTARGET", LinkInRow(page, "高等数学", "btnCancelSelectCourse"), "txtStudyCouMode", "06");
                Assert.Contains("alert(\"删除选课成功！\")", answer);
                Assert.DoesNotContain("高等数学", site.Page(SelectCourseInfo, cookies));
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_Student_Course WHERE StudentCode = '109991001' AND CourseID = 3");
            }
        }

        // C003 chosen, then ticked in his in-study list and withdrawn with the button of the ticked courses
        [Fact]
        public void Student_WithdrawsTheTickedCourse_AndItLeavesHisRecord()
        {
            CookieContainer cookies = site.SignIn("student");
            try
            {
                string page = site.Page(SelectCourseList, cookies);
                Assert.Contains("alert(\"选课成功！\")", site.Post(SelectCourseList, cookies, page, "__EVENTTARGET", LinkInRow(page, "高等数学", "btnSelectCourse"), "txtStudyCouMode", "06"));

                page = site.Page(SelectCourseList, cookies);
                // Within one row, the pattern finds the checkbox of the GridViewStudyCourse grid
                // that comes before 高等数学. NotEqual makes a missing checkbox fail at this lookup
                // rather than as a course that stays in his record.
                string tick = Regex.Match(page, "<tr[^>]*>(?:(?!</tr>).)*?name=\"([^\"]*GridViewStudyCourse[^\"]*chkOption)\"(?:(?!</tr>).)*?高等数学",
                    RegexOptions.Singleline).Groups[1].Value;
                Assert.NotEqual("", tick);
                // The ticked box is posted as "on" with the withdraw button. The answer itself is
                // not checked; only C003's absence from his selection record is.
                site.Post(SelectCourseList, cookies, page, tick, "on", "btnCancelCourse", "退选选中的课程", "txtStudyCouMode", "06");
                Assert.DoesNotContain("高等数学", site.Page(SelectCourseInfo, cookies));
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_Student_Course WHERE StudentCode = '109991001' AND CourseID = 3");
            }
        }

        // a credit and a tuition preference both waiting: the selection page sends him to the tip
        // that his preference application waits
        [Fact]
        public void SelectionPage_WithTwoWaitingPreferenceApplications_SaysThatTheyWait()
        {
            CookieContainer cookies = site.SignIn("student");
            try
            {
                // Types 1 and 2 go through the same detail page, and each is first fetched with
                // its type in the query string before the reason is posted. The cleanup deletes
                // every row of Jw_Student_PreferenceApply, both applications included.
                foreach (string type in new[] { "1", "2" })
                {
                    string detail = site.Page(Manage + "StudentApplyPreferenceDetail.aspx?PreferenceType=" + type, cookies);
                    Assert.Contains("alert(\"申请成功！\")", site.Post(Manage + "StudentApplyPreferenceDetail.aspx", cookies, detail,
                        Name(detail, "txtApplyReason"), "家庭困难", Name(detail, "btnSave"), "提交申请"));
                }
                Assert.Contains("/StudentCenter/Tip.aspx?ERROR_MESSAGE=htmlbr您的学费优惠申请尚未批复", Redirect(SelectCourseList, cookies));
            }
            finally
            {
                site.AcademicSql("DELETE FROM Jw_Student_PreferenceApply");
            }
        }

        // the period's EndTime is its last day: open all of it (EndTime+1, a day), closed after it
        [Fact]
        public void SelectionPage_IsOpenOnThePeriodsLastDay_AndAfterItSaysThatSelectionIsClosed()
        {
            CookieContainer cookies = site.SignIn("student");
            try
            {
                // Worked case: with EndTime set to today the list still shows 高等数学; with EndTime
                // one day earlier the page redirects to the closed-period tip. The finally moves
                // EndTime 20 days ahead, leaving the period open for the other selection tests.
                site.AcademicSql("UPDATE jw_ChooseCourseTime SET EndTime = CURDATE() WHERE ChooseTimeID = 1");
                Assert.Contains("高等数学", site.Page(SelectCourseList, cookies));
                site.AcademicSql("UPDATE jw_ChooseCourseTime SET EndTime = CURDATE() - INTERVAL 1 DAY WHERE ChooseTimeID = 1");
                Assert.EndsWith("/StudentCenter/Tip.aspx?ERROR_MESSAGE=htmlbr当前非选课期，不能进行选课", Redirect(SelectCourseList, cookies));
            }
            finally
            {
                site.AcademicSql("UPDATE jw_ChooseCourseTime SET EndTime = CURDATE() + INTERVAL 20 DAY WHERE ChooseTimeID = 1");
            }
        }

        [Fact]
        public void Student_BooksAnExam_AndTheTeachersBookingPageListsHim()
        {
            // BatchID=2 in the teacher's address is the same batch as the ddlExamBatch value 2
            // posted with the booking, and exam site 1 is chosen.
            const string view = Manage + "StudentExamBookingList.aspx", teacherView = "TeacherCenter/StudentExam/StudentBookingInfo.aspx?BatchID=2";
            CookieContainer cookies = site.SignIn("student");
            try
            {
                string page = site.Page(view, cookies);
                Assert.Contains("<span id=\"lblBatchCode\">2402</span>", page);
                string answer = site.Post(view, cookies, page, "__EVENTTARGET", LinkInRow(page, "计算机应用基础", "btnBooking"),
                    "ddlExamBatch", "2", "ddlExamSite", "1");
                Assert.Contains("alert(\"预约成功！\")", answer);
                // The booking answer itself lists the exam, with [-0-9]+ standing for its date
                // cell. The teacher's query of course 1 then finds a row with the student's
                // centre, level and speciality.
                Assert.Matches("<td>计算机应用基础</td><td>[-0-9]+</td><td>闭卷</td><td>演示考点</td>", answer);

                CookieContainer teacher = site.SignIn("teacher");
                string booked = site.Post(teacherView, teacher, site.Page(teacherView, teacher), "CourseID", "1", "btnQuery", "查询");
                Assert.Contains("<td>演示学习中心</td><td>专科</td><td>计算机应用技术</td><td>1</td>", booked);
            }
            finally
            {
                // The cleanup deletes booking rows from id 1000 and fee-account rows above 1, and
                // sets BookingExamNo of StuCourseID 1 back to 1.
                site.AcademicSql("DELETE FROM kw_Stu_BookingExam WHERE BookingExamID >= 1000; DELETE FROM fy_StuAccount_CExam WHERE AccountID > 1;"
                    + "UPDATE jw_Student_Course SET BookingExamNo = 1 WHERE StuCourseID = 1");
            }
        }

        // last term's grade of C002 (82 in the exam) is open to a re-check
        [Fact]
        public void Student_AppliesForAGradeReCheck_FoundInTheReCheckList()
        {
            const string view = Manage + "StudentApplyExamGradeCheck.aspx";
            CookieContainer cookies = site.SignIn("student");
            try
            {
                // The re-check opens through a grid postback to GridViewUnApply with argument
                // "申请复查$0", the command of row 0. Its detail page shows the exam grade 82 before
                // the reason is posted. The list row afterwards shows the grades with the state
                // 未回复, and [-0-9]+ stands for the period's dates.
                string detail = site.Post(view, cookies, site.Page(view, cookies), "__EVENTTARGET", "GridViewUnApply", "__EVENTARGUMENT", "申请复查$0");
                Assert.Contains("<span id=\"ctl00_ContentPlaceHolder1_lblShowExamGrade\">82</span>", detail);
                Assert.Contains("alert(\"申请复查成功！\")", site.Post(Manage + "StudentApplyExamGradeCheckDetail.aspx", cookies, detail,
                    Name(detail, "txtApplyReason"), "卷面成绩与预期不符", Name(detail, "btnSave"), "申请复查"));
                Assert.Matches("<td>大学英语</td><td>[-0-9]+至[-0-9]+</td><td>90</td><td>85</td><td>82</td><td>90</td><td>82</td><td>85</td><td>未回复</td>",
                    site.Page(view, cookies));
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_Student_AllExamGrade_Check");
            }
        }

        [Fact]
        public void Student_AppliesForATuitionPreference_FoundInThePreferenceList()
        {
            const string view = Manage + "StudentApplyPreference.aspx";
            CookieContainer cookies = site.SignIn("student");
            try
            {
                Assert.Contains(">申请学费优惠</a>", site.Page(view, cookies));
                // The detail page is opened straight at PreferenceType 2 with its percent-encoded
                // type name. The list first has to offer the tuition link at all.
                string detail = site.Page(Manage + "StudentApplyPreferenceDetail.aspx?PreferenceType=2&PreferenceTypeName=%E5%AD%A6%E8%B4%B9%E4%BC%98%E6%83%A0", cookies);
                Assert.Contains("alert(\"申请成功！\")", site.Post(Manage + "StudentApplyPreferenceDetail.aspx", cookies, detail,
                    Name(detail, "txtApplyReason"), "家庭困难", Name(detail, "btnSave"), "提交申请"));
                Assert.Matches("<td>学费优惠</td><td>优惠后的学费标准为80元/学分</td><td>待审核</td>", site.Page(view, cookies));
            }
            finally
            {
                site.AcademicSql("DELETE FROM Jw_Student_PreferenceApply");
            }
        }

        // the 4 credits of 高等数学 chosen (06), where his plan grants the credit preference from 4 credits on
        [Fact]
        public void PreferencePage_WithTheRequiredCreditsChosen_OffersTheCreditPreference()
        {
            // Worked number: StuCourseID 2850 adds C003, 4 credits, as chosen under mode 06, and
            // the plan's required credits drop from 60 to 4. His 4 chosen credits then reach the
            // threshold and the credit preference link appears. The finally sets 60 back.
            site.AcademicSql("INSERT INTO jw_Student_Course (StuCourseID, StudentCode, TeachPlanID, CourseID, UpbuildCourseID, StudyCouMode) VALUES (2850, '109991001', 1, 3, 3, '06');"
                + "UPDATE zs_RecruitPlan SET PreferenceRequiredCredit = 4 WHERE RecruitPlanID = 1;");
            try
            {
                Assert.Contains(">申请学分优惠</a>", site.Page(Manage + "StudentApplyPreference.aspx", site.SignIn("student")));
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_Student_Course WHERE StuCourseID = 2850; UPDATE zs_RecruitPlan SET PreferenceRequiredCredit = 60 WHERE RecruitPlanID = 1;");
            }
        }

        [Fact]
        public void Student_AppliesToLeave_FoundInHisStudyStatusChanges()
        {
            const string view = Manage + "StudentApplyStudyStatusChange.aspx";
            CookieContainer cookies = site.SignIn("student");
            try
            {
                string page = site.Page(view, cookies);
                // The operation type is posted with its text 自动退学 as the value. The list row then
                // shows a date, that type and 待审核.
                string answer = site.Post(view, cookies, page, Name(page, "ddlOperateType"), "自动退学", Name(page, "txtApplyReason"), "工作调动",
                    Name(page, "btnSave"), "申请");
                Assert.Contains("alert(\"申请成功！\")", answer);
                Assert.Matches("<td>[-0-9]+</td><td>自动退学</td><td>待审核</td>", site.Page(view, cookies));
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_StuStatus_Change WHERE StudentCode = '109991001'");
            }
        }

        // leaving (the only change that the seed opens) C001, begun 150 days ago, past the four months:
        // its refund takes the university's other coefficient
        [Fact]
        public void Leaving_ACourseBegunFiveMonthsAgo_RefundsByTheOtherCoefficient()
        {
            const string view = Manage + "StudentApplyStudyStatusChange.aspx";
            // Worked number: C001 has 4 credits and a fee of 400, and 150 days puts its start past
            // four months. With BackFee_Oth at 0.5, the refund cell shows 400 × 0.5 = 200. The
            // finally returns the start to 30 days ago and the coefficient to 0.
            site.AcademicSql("UPDATE jw_Student_Course SET BeginStudyTime = CURDATE() - INTERVAL 150 DAY WHERE StuCourseID = 1;"
                + "UPDATE uni_Course_BackFee SET BackFee_Oth = 0.5 WHERE UniversityCode = '10999';");
            try
            {
                Assert.Matches("<td>计算机应用基础</td><td>4</td><td>400</td><td>[-0-9]+</td><td>[-0-9]+</td><td>0.5</td><td>1</td><td>200</td>",
                    site.Page(view, site.SignIn("student")));
            }
            finally
            {
                site.AcademicSql("UPDATE jw_Student_Course SET BeginStudyTime = CURDATE() - INTERVAL 30 DAY WHERE StuCourseID = 1;"
                    + "UPDATE uni_Course_BackFee SET BackFee_Oth = 0 WHERE UniversityCode = '10999';");
            }
        }

        // C003 of his plan, which he has not chosen: exempted from studying, waiting for the audit
        [Fact]
        public void Student_AppliesForACourseExemption_FoundInTheExemptionList()
        {
            const string view = Manage + "StudentApplyAvoidCourse.aspx";
            CookieContainer cookies = site.SignIn("student");
            try
            {
                // The apply page gets the type, course, upbuild course and plan in the query
                // string. After applying, the selection list shows C003 as 免修待审核. The cleanup
                // clears every exemption application and also his C003 enrolment row.
                string page = site.Page(view + "?ApplyType=1&CourseID=3&UpbuildCourseID=3&TeachPlanID=1&UpbuildCourseName=%E9%AB%98%E7%AD%89%E6%95%B0%E5%AD%A6", cookies);
                Assert.Contains("已修过同等课程且成绩合格者可申请免修", page);
                Assert.Contains("alert(\"申请成功！\")", site.Post(view, cookies, page, Name(page, "txtApplyReason"), "已修过高等数学", Name(page, "btnSave"), "提交"));
                Assert.Matches("<td>高等数学</td><td>必修</td><td>非统设</td><td>4</td><td>免修待审核</td>", site.Page(SelectCourseList, cookies));
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_StuCourse_AvoidApply; DELETE FROM jw_Student_Course WHERE StudentCode = '109991001' AND CourseID = 3");
            }
        }

        // the subject ticked, the reason chosen (a degree, no province; or a certificate, with its province
        // and number), the application saved: it is listed, with the certificate's number where one was entered
        [Theory]
        [InlineData("2", "已具有大学专科以上学历", null)]
        [InlineData("1", "已取得全国计算机等级考试一级及以上证书", "11")]
        public void Student_AppliesForAUnifiedExamExemption_FoundInHisApplications(string reasonId, string reasonName, string province)
        {
            const string view = "StudentCenter/UnitExamExemption/UnitExamExemptionApply.aspx";
            CookieContainer cookies = site.SignIn("student");
            try
            {
                string page = site.Page(view, cookies);
                string check = Name(page, "chkCheckBox");
                // Naming the checkbox, and then the reason list, as __EVENTTARGET runs the
                // postback that the tick or the choice triggers. Every post repeats check "on" so
                // the tick survives each round. The last post adds a remark for the degree reason,
                // or the province and certificate number for the certificate reason.
                page = site.Post(view, cookies, page, "__EVENTTARGET", check, check, "on");
                string reason = Name(page, "ddlReason");
                page = site.Post(view, cookies, page, "__EVENTTARGET", reason, check, "on", reason, reasonId);
                string answer = province == null
                    ? site.Post(view, cookies, page, check, "on", reason, reasonId, "TxtRemark", "已有专科学历", "BtnSave", "申请")
                    : site.Post(view, cookies, page, check, "on", reason, reasonId, Name(page, "ddlProvinceList"), province, "txtCertificateNo", "NCRE2024001", "BtnSave", "申请");
                Assert.Contains("alert('申请成功！')", answer);
                Assert.Matches("<td>计算机应用基础</td><td>计算机应用基础</td><td>" + reasonName + "</td><td>[^<]+</td><td>0</td><td>待审核</td>",
                    site.Page(view, cookies));
                // The query returns the stored certificate numbers. In the degree case no row has
                // one and Trim leaves empty text; in the certificate case it is the number
                // entered.
                Assert.Equal(province == null ? "" : "NCRE2024001", site.AcademicSql("SELECT CertificateNo FROM jw_UnitExamVoid_Student WHERE CertificateNo IS NOT NULL").Trim());
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_UnitExamVoid_Student");
            }
        }

        [Fact]
        public void StudentsQueries_ShowHisRows()
        {
            CookieContainer cookies = site.SignIn("student");
            const string query = "StudentCenter/TeachingQuery/";
            Assert.Contains("<td>C003</td><td>高等数学</td>", site.Page(query + "StudentPlanInfo.aspx", cookies));
            Assert.Contains("<td>高等数学</td><td>一</td>", site.Page(query + "StudentStudyPlanInfo.aspx", cookies));
            // {9} skips nine cells of any content between the course name and the three grades and
            // two percentages checked.
            Assert.Matches("<td>大学英语</td>(<td>[^<]*</td>){9}<td>90</td><td>82</td><td>85</td><td>30%</td><td>70%</td>",
                site.Page(query + "StudentResultInfo.aspx", cookies));
            Assert.Contains("<td>上学期课程考试</td><td>大学英语</td>", site.Page(query + "StudentResultInfoA.aspx?CourseID=2841&StuCourseID=2", cookies));
            Assert.Contains("<td>B001</td><td>计算机应用基础教程</td><td>王编者</td>", site.Page(query + "StudentTextBookInfo.aspx", cookies));
            // right.aspx is also the page read by the home page test below; here it must carry the
            // textbook fee of 35.
            Assert.Contains("请您及时在平台上缴纳教材费35元", site.Page("StudentCenter/right.aspx", cookies));
            Assert.Contains("<td>2024年春季学期校历</td>", site.Page(query + "StudentPublicInfo.aspx", cookies));
            string recruit = site.Page(query + "StudentRecruitInfo.aspx", cookies);
            Assert.Contains("<td>语文</td><td>109991001</td><td>78</td>", recruit);
            Assert.Contains("<td>数学</td><td>演示路1号</td><td>201</td>", recruit);
        }

        // 30 days into his study with the 3 credits of 大学英语, he is ahead of the plan's 80 credits in 2.5 years
        [Fact]
        public void HomePage_ThirtyDaysIntoHisStudyWithThreeCredits_SaysThatHeIsAhead()
        {
            CookieContainer cookies = site.SignIn("student");
            try
            {
                // Worked number, at a straight pace: 80 credits over 2.5 years, about 913 days,
                // comes to about 2.6 by day 30, below his 3. The finally puts the seeded begin
                // time back.
                site.AcademicSql("UPDATE zs_StuStatus_Batch SET BeginTime = CURDATE() - INTERVAL 30 DAY WHERE StatusBatchID = 1");
                Assert.Contains("学习进度很好，继续保持！", site.Page("StudentCenter/right.aspx", cookies));
            }
            finally
            {
                site.AcademicSql("UPDATE zs_StuStatus_Batch SET BeginTime = DATE'2024-03-01' WHERE StatusBatchID = 1");
            }
        }

        // the results of another student's enrolment in the same course, asked for by its id
        [Fact]
        public void StudentResultInfoA_RefusesAnotherStudentsEnrolment()
        {
            // StuCourseID 2849 belongs to student 109991002 for the same upbuild course 2841 as
            // his own enrolment 2, so only the owner differs. Asked for by the signed-in student,
            // it must bring the refusal and none of the exam rows. The cleanup deletes both added
            // rows by id.
            site.AcademicSql("INSERT INTO jw_Student_Course (StuCourseID, StudentCode, TeachPlanID, CourseID, UpbuildCourseID, CourseStat, StudyCouMode) VALUES (2849, '109991002', 1, 2, 2841, '02', '01');"
                + "INSERT INTO jw_Student_AllExamGrade (ID, StuCourseID, SubjectID, ShowExamGrade, ShowPeaceTimeGrade, ShowTotalGrade) VALUES (2849, 2849, 1, '40', '50', '43');");
            try
            {
                using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + "StudentCenter/TeachingQuery/StudentResultInfoA.aspx?CourseID=2841&StuCourseID=2849", site.SignIn("student")))
                {
                    string page = SiteFixture.Text(answer);
                    Assert.Contains("你不能查看他人的成绩", page);
                    Assert.DoesNotContain("<td>上学期课程考试</td>", page);
                }
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_Student_AllExamGrade WHERE ID = 2849; DELETE FROM jw_Student_Course WHERE StuCourseID = 2849");
            }
        }

        // the university's notice, then the centre's; the first opens and is read
        [Fact]
        public void Notices_ListTheUniversitysAndTheCentres_AndOneOpens()
        {
            const string view = "StudentCenter/Notice/UniversityNoticeAll.aspx";
            CookieContainer cookies = site.SignIn("student");
            try
            {
                // ddlMessageType 2 with the query button switches the list to the centre's
                // notices. Opening notice 1 then makes the list show 已读. The cleanup deletes the
                // student's visit rows so the notice is unread again.
                string page = site.Page(view, cookies);
                Assert.Contains("href=\"UniversityNotice.aspx?MessageID=1\">本学期考试预约通知</a>", page);
                Assert.Contains("href=\"LcenterNotice.aspx?MessageID=2\">学习中心上机安排</a>",
                    site.Post(view, cookies, page, "ddlMessageType", "2", "btnQuery", "查询"));
                Assert.Contains("本学期课程考试的预约已经开始", site.Page("StudentCenter/Notice/UniversityNotice.aspx?MessageID=1", cookies));
                Assert.Contains("已读", site.Page(view, cookies));
            }
            finally
            {
                site.AcademicSql("DELETE FROM MessageUserVisit WHERE LoginName = 'student'");
            }
        }

        [Fact]
        public void Opinion_SentOnTheAssistance_IsShownWhenItOpensAgain()
        {
            const string view = "StudentCenter/Assist/AddStudentOpinion.aspx?assistid=1&assistapplyid=1";
            CookieContainer cookies = site.SignIn("student");
            try
            {
                // After the post, a fresh GET must show level 1 selected as 满意 and the text inside
                // the textarea.
                string answer = site.Post(view, cookies, site.Page(view, cookies), "ddlOpinionLevel", "1", "txtOpinionContent", "辅导很及时", "btnApply", "提交");
                Assert.Contains("alert('填写成功！')", answer);
                string page = site.Page(view, cookies);
                Assert.Contains("<option selected=\"selected\" value=\"1\">满意</option>", page);
                Assert.Contains("辅导很及时</textarea>", page);
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_Assist_StudentOpinion");
            }
        }

        [Fact]
        public void OpenCourses_ListTheSeededCourse_AndItOpens()
        {
            CookieContainer cookies = site.SignIn("student");
            // Each of the six course pages must link course 1; the last is opened under class GK01
            // with its encoded name.
            foreach (string view in new[] { "StudentCenter/E_Learning_Hub/RightFrame.aspx", "StudentCenter/kjbCourseWare/RightFrame.aspx", "StudentCenter/p_learning/RightFrame.aspx",
                "StudentCenter/p_learning/CourseClassList.aspx", "StudentCenter/p_learning/CourseClassListByColumn.aspx?ColumnCode=LM01",
                "StudentCenter/CourseWare/OpenCourseList.aspx?CourseClassCode=GK01&CourseClassName=%E8%AE%A1%E7%AE%97%E6%9C%BA%E5%9F%BA%E7%A1%80" })
                Assert.Matches("CourseID=1[^>]*>计算机应用基础</a>", site.Page(view, cookies));
            Assert.Contains("第一讲 计算机基础知识", site.Page("StudentCenter/CourseWare/OpenCourseWareList.aspx?CourseID=1", cookies));
        }

        [Fact]
        public void Teacher_ExamBatchLists_ListTheSeededBatch()
        {
            CookieContainer cookies = site.SignIn("teacher");
            // Batch 2402 must show in the batch list and in the two batch choosers, opened with
            // the seeded job and exercise ids.
            Assert.Contains("<td>2402</td><td>本学期课程考试</td>", site.Page("TeacherCenter/StudentExam/ExamBatchList.aspx", cookies));
            Assert.Contains("本学期课程考试", site.Page("TeacherCenter/OfflineHw/HwChooseExamBatch.aspx?JobID=2841", cookies));
            Assert.Contains("本学期课程考试", site.Page("TeacherCenter/OnLineJob/BatchCourseExercise/ChooseExamBatch.aspx?CourseExerciseID=2801", cookies));
        }

        [Fact]
        public void Teacher_SavesHisRecord_AndItShowsChanged()
        {
            const string view = "TeacherCenter/Teacherinfo/TeacherInfoEdit.aspx";
            CookieContainer cookies = site.SignIn("teacher");
            try
            {
                string page = site.Page(view, cookies);
                Assert.Contains("value=\"010-55500102\" name=\"FormView1$officephone\"", page);
                // The phone is posted under its FormView name, which has no master prefix here.
                // The cleanup writes the seeded number back for teacher 2.
                site.Post(view, cookies, page, "FormView1$officephone", "010-55500199", "FormView1$UpdateButton", "保存");
                Assert.Contains("value=\"010-55500199\" name=\"FormView1$officephone\"", site.Page(view, cookies));
            }
            finally
            {
                site.AcademicSql("UPDATE jc_TeacherInfo SET OfficePhone = '010-55500102' WHERE TeacherID = 2");
            }
        }
    }
}
