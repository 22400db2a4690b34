/*
 * Drives the student's graduation and degree pages over HTTP and checks the HTML that comes back.
 * Each test signs in as the seeded student 109991001, reads or posts a page, and matches its
 * markup. Where a case needs other data, the test first changes academic-affairs rows through
 * AcademicSql and undoes them in a finally block. The Collection attribute puts these tests in the
 * "Site" collection, which xUnit runs one test at a time on one shared fixture. Each test
 * therefore relies on the seed being back as the previous test left it.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The student's graduation and degree jobs in the academic-affairs database: his
    /// application to graduate in the pre-audit of the seeded graduation batch, his family and
    /// résumé on the same page, his degree applications of the two degree pages, and the degree
    /// condition that he does not meet yet.
    /// </summary>
    [Collection("Site")]
    public class AcademicAffairsGraduationShopTests
    {
        const string Graduate = "StudentCenter/GraduateManage/StudentApplyGraduate.aspx";
        const string Degree = "StudentCenter/GraduateManage/StudentApplyDegree.aspx";

        readonly SiteFixture site;

        public AcademicAffairsGraduationShopTests(SiteFixture site)
        {
            this.site = site;
        }

        // the full name of the page's field whose name ends so
        static string Field(string page, string end)
        {
            // The captured group is the whole name attribute, prefixes included, so a post works
            // whatever naming container wraps the control. The first match in the page wins, and
            // with no match Groups[1].Value is the empty string.
            return Regex.Match(page, "name=\"([^\"]*" + Regex.Escape(end) + ")\"").Groups[1].Value;
        }

        // the academic affairs put the student into the pre-audit of the seeded graduation batch 1;
        // what the job leaves of his goes with him
        void InThePreAudit(Action<CookieContainer> job)
        {
            // The graduate row goes in before sign-in and comes out in finally even when the job
            // throws. The family and résumé deletes run for every job, so neither table keeps a
            // row of this student between tests.
            site.AcademicSql("INSERT INTO jw_Graduate_Student (StudentCode, GraduateBatchID, LCenterCode, LevelID, SpecialityID, AuditStatus)"
                + " VALUES ('109991001', 1, '1099901', 1, 1, '0')");
            try
            {
                job(site.SignIn("student"));
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_Graduate_Student WHERE StudentCode = '109991001'; DELETE FROM Student_Family WHERE StudentCode = '109991001';"
                    + "DELETE FROM Student_Resume WHERE StudentCode = '109991001'");
            }
        }

        [Fact]
        public void Student_AppliesToGraduate_AndHisProgressShowsTheApplication()
        {
            InThePreAudit(cookies =>
            {
                string page = site.Page(Graduate, cookies);
                Assert.Contains("您已进入2024BY毕业批次的预审阶段，是否申请本批次毕业", page);
                // Posting 1 in the status radio list with the save button of StudentGraduateApply1
                // submits the application. The fresh GET after it shows the choice as stored, not
                // only echoed by the postback.
                Assert.Contains("alert(\"信息成功提交\")", site.Post(Graduate, cookies, page,
                    Field(page, "$rblStuApplyStatus"), "1", Field(page, "StudentGraduateApply1$btnSave"), "提交"));
                page = site.Page(Graduate, cookies);
                Assert.Matches("value=\"1\" checked=\"checked\"", page);
                Assert.Matches("id=\"[^\"]*lblStuApplyStatus\">申请毕业</span>", page);
            });
        }

        [Fact]
        public void Student_SavesAFamilyMemberAndAResumeLine_AndTheGraduationPageListsThem()
        {
            InThePreAudit(cookies =>
            {
                string page = site.Page(Graduate, cookies);
                // Each New button is posted first and its answer kept, because the entry fields
                // and the Add button are looked up in that answer. The résumé save's answer is
                // dropped, since a fresh GET then checks both lists.
                page = site.Post(Graduate, cookies, page, Field(page, "$btnNewFamily"), "新增家庭成员");
                page = site.Post(Graduate, cookies, page, Field(page, "$txtName"), "李父", Field(page, "$txtRelationsSelf"), "父亲",
                    Field(page, "$txtWorksUnit"), "演示公司", Field(page, "$txtPhoneLinkNo"), "010-55500200", Field(page, "$btnAddFamily"), "保存");
                page = site.Post(Graduate, cookies, page, Field(page, "$btnNewResume"), "新增简历");
                site.Post(Graduate, cookies, page, Field(page, "$txtStartDate"), "2015-09-01", Field(page, "$txtEndDate"), "2018-07-01",
                    Field(page, "$txtWorkResume"), "演示中学", Field(page, "$txtDuty"), "学生", Field(page, "$btnAddResume"), "保存");
                page = site.Page(Graduate, cookies);
                Assert.Matches("<td>李父</td><td>父亲</td><td>演示公司</td><td>010-55500200</td>", page);
                Assert.Matches("<td>2015-09-01 至 2018-07-01</td><td>演示中学</td><td>学生</td>", page);
            });
        }

        // the page's own refusal: the plan asks 90 of the required courses' lowest grade, and his
        // passed C002 has 85
        [Fact]
        public void DegreeConditionNotMet_ShowsThePagesMessage_AndKeepsTheApplicationClosed()
        {
            // Condition 19 at 90 is above his lowest grade of 85, so the row shows 90 asked, 85
            // his, and the refusal, and the submit button comes back disabled. Setting 60 back
            // matters to Student_AppliesForTheDegreeWithHisMaterial, which expects no unmet
            // condition.
            site.AcademicSql("UPDATE jw_Tplan_DegreeInfo SET Mark = 90 WHERE TeachPlanID = 1 AND ConditionCode = 19");
            try
            {
                string page = site.Page(Degree, site.SignIn("student"));
                Assert.Matches("<td>必修课程最低成绩</td><td>90</td><td>85</td><td>\\s*<span[^>]*>成绩不符合学位要求！</span>", page);
                Assert.Matches("<input type=\"submit\" name=\"[^\"]*btnSave\" value=\"提交申请\"[^>]*disabled", page);
            }
            finally
            {
                site.AcademicSql("UPDATE jw_Tplan_DegreeInfo SET Mark = 60 WHERE TeachPlanID = 1 AND ConditionCode = 19");
            }
        }

        // condition 17, the credits that he chose: his C001 (4) and C002, given 3.5 credits here
        [Fact]
        public void DegreeConditionOfChosenCredits_ShowsHisFractionalCredits()
        {
            // Worked number: condition 17 asks for 7, and C001 at 4 plus C002 raised from 3 to 3.5
            // gives 7.5, at least 7, so it shows as met. Whole credits 4 + 3 would show 7, so the
            // 7.5 proves the fraction is kept. The finally puts 3 back and removes the condition
            // and its plan row.
            site.AcademicSql("INSERT INTO dic_DegreeCondition (ConditionCode, Name, ConditionType, SortSerialNumber, Attribute) VALUES (17, '所选课程学分', '3', 3, '4');"
                + "INSERT INTO jw_Tplan_DegreeInfo (TeachPlanID, ConditionCode, Mark) VALUES (1, 17, 7);"
                + "UPDATE jw_TPlan_CourseInfo SET CreditHour = 3.5 WHERE TeachPlanID = 1 AND CourseID = 2");
            try
            {
                Assert.Matches("<td>所选课程学分</td><td>7</td><td>7.5</td><td>\\s*<span[^>]*>符合</span>", site.Page(Degree, site.SignIn("student")));
            }
            finally
            {
                site.AcademicSql("UPDATE jw_TPlan_CourseInfo SET CreditHour = 3 WHERE TeachPlanID = 1 AND CourseID = 2;"
                    + "DELETE FROM jw_Tplan_DegreeInfo WHERE TeachPlanID = 1 AND ConditionCode = 17; DELETE FROM dic_DegreeCondition WHERE ConditionCode = 17");
            }
        }

        [Fact]
        public void Student_AppliesForTheDegreeWithHisMaterial_AndIsListedAsApplied()
        {
            try
            {
                CookieContainer cookies = site.SignIn("student");
                string page = site.Page(Degree, cookies);
                Assert.DoesNotContain("不符合学位要求", page);
                // The upload posts the save button together with a file named degree.zip whose
                // content is "PK". The listing then names the stored file from the student code,
                // DatumDegree and a number. The finally deletes his jw_Degree_Apply rows however
                // far the upload got.
                Assert.Contains("alert(\"信息成功提交\")", site.Upload(Degree, cookies, SiteFixture.Form(page, Field(page, "$btnSave"), "提交申请"),
                    Field(page, "$InputStudentApply"), "degree.zip", "PK"));
                Assert.Matches("<td>2024XW</td><td>2024年学位申请</td><td>申请</td><td>待审核</td><td>[^<]*109991001_DatumDegree_\\d+\\.zip</td>",
                    site.Page(Degree, cookies));
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_Degree_Apply WHERE StudentCode = '109991001'");
            }
        }

        [Fact]
        public void Student_AppliesForTheDegreeOfTheOpenBatch_AndIsListedAsApplied()
        {
            const string view = "StudentCenter/GraduateManage/StudentDegreeConditionAndApply.aspx";
            try
            {
                CookieContainer cookies = site.SignIn("student");
                // The first post of BtnDegreeApply brings up the batch choice, and the second
                // picks batch 1 and applies. The answer to that second post confirms the
                // application, lists the batch and renders the apply button disabled.
                string page = site.Post(view, cookies, site.Page(view, cookies), "BtnDegreeApply", "学位申请");
                page = site.Post(view, cookies, page, "DdlDegreeBatch", "1", "BtnApply", "申请学位");
                Assert.Contains("alert(\"您已添加到申请名单中了。\")", page);
                Assert.Matches("<td>1</td><td>0</td><td>2024XW</td>", page);
                Assert.Contains("name=\"BtnApply\" value=\"申请学位\" disabled=\"disabled\"", page);
            }
            finally
            {
                site.AcademicSql("DELETE FROM dem_Apply WHERE StudentCode = '109991001'");
            }
        }
    }
}
