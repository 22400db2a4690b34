using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The student's admission notice, which 打印 of his admission page opens, and the courses that
    /// he bought, which 我购买的课程 of his left frame opens.
    /// </summary>
    [Collection("Site")]
    public class StudentNoticeAndBoughtCoursesTests
    {
        readonly SiteFixture site;

        public StudentNoticeAndBoughtCoursesTests(SiteFixture site)
        {
            this.site = site;
        }

        // the seeded student is 在籍 (a code of his study state), and his university's printing of
        // the notice (state 15) is closed: the test's rows make him a 正式生 whose university allows it
        [Fact]
        public void Print_OnHisAdmissionPage_OpensHisNotice()
        {
            const string view = "StudentCenter/TeachingQuery/StudentRecruitInfo.aspx";
            CookieContainer cookies = site.SignIn("student");
            try
            {
                site.AcademicSql("INSERT INTO jc_UniversityState (UniversityCode, States, StStates) VALUES ('10999', '15', '1');"
                    + "UPDATE Student SET StudentStyle = '正式生' WHERE StudentCode = '109991001';");
                string answer = site.Post(view, cookies, site.Page(view, cookies), "ctl00$ContentPlaceHolder1$btnPrint", "打印");
                string notice = site.Page("StudentCenter/TeachingQuery/" + Regex.Match(answer, "window.open\\('([^']+)','_blank'\\)").Groups[1].Value, cookies);
                Assert.Contains("姓名：李同学", notice);
                Assert.Contains("专业：计算机应用技术", notice);
            }
            finally
            {
                site.AcademicSql("DELETE FROM jc_UniversityState WHERE UniversityCode = '10999' AND States = '15';"
                    + "UPDATE Student SET StudentStyle = '01' WHERE StudentCode = '109991001';");
            }
        }

        [Fact]
        public void BoughtCourses_FromHisLeftFrame_ListTheCourseOfHisOrder()
        {
            CookieContainer cookies = site.SignIn("student");
            try
            {
                site.AcademicSql("INSERT INTO EC_PurchaseOrder (PurchaseOrderID, PurchaseOrderCode, Status, OpenStuNo) VALUES (9101, 'T9101', 2, '110101199001011234');"
                    + "INSERT INTO EC_PurchaseOrderDetail (PurchaseOrderDetailID, PurchaseOrderID, ProductID, ProductPriceID, Price) VALUES (9101, 9101, 1, 1, 400);");
                string link = Regex.Match(site.Page("StudentCenter/left.aspx", cookies), "href=\"/([^\"]+)\" target=\"_top\">我购买的课程").Groups[1].Value;
                Assert.Contains("<td>计算机应用基础</td><td>400</td>", site.Page(link, cookies));
            }
            finally
            {
                site.AcademicSql("DELETE FROM EC_PurchaseOrderDetail WHERE PurchaseOrderDetailID = 9101; DELETE FROM EC_PurchaseOrder WHERE PurchaseOrderID = 9101;");
            }
        }
    }
}
