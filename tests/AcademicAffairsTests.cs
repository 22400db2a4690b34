using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The jobs that read and write the academic-affairs database (Oracle_Conn), which the site
    /// reaches through Mono's System.Data.OracleClient over the stand-in of Oracle's client library
    /// (stubs/Oracle): signing in to the student's home page, his record, the password change of the
    /// student and of the teacher, a query of Oracle's outer joins and a procedure that hands back a
    /// REF CURSOR.
    /// </summary>
    [Collection("Site")]
    public class AcademicAffairsTests
    {
        readonly SiteFixture site;

        public AcademicAffairsTests(SiteFixture site)
        {
            this.site = site;
        }

        // the seeded student's card number (OpenStuNo), which his orders carry
        const string CardNo = "110101199001011234";

        [Fact]
        public void StudentsHomePage_OpensItsFrames_AndTheLeftFrameListsHisSchoolsOnceHeHasAnOrder()
        {
            var cookies = new CookieContainer();
            Assert.Contains("location = '/StudentCenter/Index.aspx'", site.SignIn(cookies, "student", "123456"));
            string home = site.Page("StudentCenter/Index.aspx", cookies);
            var frames = new List<string>();
            foreach (Match frame in Regex.Matches(home, "<frame name=\"\\w+\" src=\"([^\"]+)\"")) frames.Add("StudentCenter/" + frame.Groups[1].Value);
            Assert.Equal(3, frames.Count);
            Assert.Empty(site.ServerErrors(cookies, frames));

            // one school and no order: the school list stays hidden
            Assert.DoesNotContain("我购买的课程", site.Page("StudentCenter/left.aspx", cookies));
            try
            {
                site.AcademicSql("INSERT INTO ec_Product (ProductID, ProductName) VALUES (9001, 'C001 course');"
                    + "INSERT INTO ec_Product_Course (ProductID, UpbuildCourseID) VALUES (9001, 1);"
                    + "INSERT INTO EC_PurchaseOrder (PurchaseOrderID, PurchaseOrderCode, Status, OpenStuNo) VALUES (9001, 'T9001', 2, '" + CardNo + "');"
                    + "INSERT INTO EC_PurchaseOrderDetail (PurchaseOrderDetailID, PurchaseOrderID, ProductID) VALUES (9001, 9001, 9001);");
                string left = site.Page("StudentCenter/left.aspx", cookies);
                Assert.Contains("专科－计算机应用技术", left);
                Assert.Contains("我购买的课程", left);
            }
            finally
            {
                site.AcademicSql("DELETE FROM EC_PurchaseOrderDetail WHERE PurchaseOrderDetailID = 9001; DELETE FROM EC_PurchaseOrder WHERE PurchaseOrderID = 9001;"
                    + "DELETE FROM ec_Product_Course WHERE ProductID = 9001; DELETE FROM ec_Product WHERE ProductID = 9001;");
            }
        }

        [Fact]
        public void StudentsRecordPages_ShowHisSeededRecord()
        {
            CookieContainer cookies = site.SignIn("student");
            string baseInfo = site.Page("StudentCenter/StudentInfo/StudentBaseInfo.aspx", cookies);
            Assert.Contains("<span id=\"openstudentcardno\">" + CardNo + "</span>", baseInfo);
            Assert.Contains("value=\"李同学\" readonly=\"ReadOnly\" name=\"realname\"", baseInfo);

            string record = site.Page("StudentCenter/StudentInfo/StudentInfo.aspx", cookies);
            Assert.Contains("<td>109991001</td>", record);
            Assert.Contains("<td>计算机应用技术</td>", record);
            Assert.Contains("<td>演示学习中心</td>", record);
        }

        // a student who was studying at another school when he enrolled is shown as studying there,
        // under the heading of its column
        [Fact]
        public void StudentsRecordPage_WithHisSchoolOfStudyRecorded_SaysThatHeWasStudying()
        {
            CookieContainer cookies = site.SignIn("student");
            site.AcademicSql("UPDATE Student SET StudySchool = '演示中学' WHERE StudentCode = '109991001'");
            try
            {
                Assert.Contains("前置学历信息</span></caption><tr><th>是否在读：</th><td>是</td>",
                    site.Page("StudentCenter/StudentInfo/StudentInfo.aspx", cookies));
            }
            finally
            {
                site.AcademicSql("UPDATE Student SET StudySchool = NULL WHERE StudentCode = '109991001'");
            }
        }

        // the password page of the account: a wrong old password is refused, a new one signs in and
        // the old one no longer does; the password is set back to 123456
        void ChangesHisPassword(string user, string view, string home)
        {
            CookieContainer cookies = site.SignIn(user);
            string page = site.Page(view, cookies);
            Assert.Contains("alert(\"原密码错误，请重新输入！\")", site.Post(view, cookies, page,
                "TextBoxOriginalPassword", "654321", "TextBoxPassword", "654321", "ButtonChange", "修改"));
            try
            {
                Assert.Contains("alert('密码修改成功！')", site.Post(view, cookies, site.Page(view, cookies),
                    "TextBoxOriginalPassword", "123456", "TextBoxPassword", "654321", "ButtonChange", "修改"));
                Assert.Contains("location = '/" + home + "'", site.SignIn(new CookieContainer(), user, "654321"));
                Assert.Contains("alert(\"用户名或密码错误！\")", site.SignIn(new CookieContainer(), user, "123456"));
            }
            finally
            {
                cookies = site.SignIn(user, "654321");
                site.Post(view, cookies, site.Page(view, cookies), "TextBoxOriginalPassword", "654321", "TextBoxPassword", "123456", "ButtonChange", "修改");
            }
            Assert.Contains("location = '/" + home + "'", site.SignIn(new CookieContainer(), user, "123456"));
        }

        [Fact]
        public void Student_ChangesHisPassword_AtTheCentresPasswordPage()
        {
            ChangesHisPassword("student", "StudentCenter/StudentInfo/ChangePassword.aspx", "StudentCenter/Index.aspx");
        }

        [Fact]
        public void Teacher_ChangesHisPassword_AtHisPasswordPage()
        {
            ChangesHisPassword("teacher", "TeacherCenter/TeacherInfo/changePassword.aspx", "TeacherCenter/Index.aspx");
        }

        // StudentInfoDataAccess.GetStudentInfo's balance (m.StudentCode = n.StudentCode(+)) keeps his
        // 5000 paid less the 400 subtracted although no course fee waits, and
        // GetStudent_UpBuildCoursesByStudentCode's fee (stuspecoufee...(+)) is his usual fee per
        // credit, 100, times the 4 credits of C001, as he has no special fee
        [Fact]
        public void StudyStatusChange_ShowsTheBalanceAndTheCourseFeesOfOuterJoins()
        {
            string page = site.Page("StudentCenter/TeachingManage/StudentApplyStudyStatusChange.aspx", site.SignIn("student"));
            Assert.Contains("<th>学费余额：</th><td>4600元</td>", page);
            Assert.Contains("<th>专业：</th><td>计算机应用技术</td>", page);
            Assert.Matches("<td>计算机应用基础</td><td>4</td><td>400</td>", page);
        }

        // pkg_dem_apply.pr_dem_apply_add hands the students that it refused back as its REF CURSOR,
        // which the page shows at ErrorMessage.aspx
        [Fact]
        public void DegreeApplication_RefusedForAGradeBelowTheCondition_ListsTheReason()
        {
            const string view = "StudentCenter/GraduateManage/StudentDegreeConditionAndApply.aspx";
            site.AcademicSql("UPDATE jw_Student_Course SET FinalGrade = 50 WHERE StuCourseID = 1");
            try
            {
                CookieContainer cookies = site.SignIn("student");
                string page = site.Post(view, cookies, site.Page(view, cookies), "BtnDegreeApply", "学位申请");
                page = site.Post(view, cookies, page, "DdlDegreeBatch", "1", "BtnApply", "申请学位");
                Assert.Contains("window.open('ErrorMessage.aspx?ErrShowType=datagrid')", page);
                string refused = site.Page("StudentCenter/GraduateManage/ErrorMessage.aspx?ErrShowType=datagrid", cookies);
                Assert.Contains("学位申请失败列表及失败原因", refused);
                Assert.Matches("<td>109991001</td><td>李同学</td><td>课程成绩50低于学位课程最低成绩60</td>", refused);
            }
            finally
            {
                site.AcademicSql("UPDATE jw_Student_Course SET FinalGrade = NULL WHERE StuCourseID = 1; DELETE FROM dem_Apply WHERE StudentCode = '109991001'");
            }
        }
    }
}
