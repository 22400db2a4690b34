using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The student's fees and his opinions of the assistance, each reached from
    /// the sign-in by its link in his tool bar (his home page's left frame).
    /// </summary>
    [Collection("Site")]
    public class StudentFeesAndOpinionsTests
    {
        readonly SiteFixture site;

        public StudentFeesAndOpinionsTests(SiteFixture site)
        {
            this.site = site;
        }

        // the student signs in; the page that the link of that caption in his tool bar opens in the
        // main frame, and its path from the site's root
        string FromToolbar(CookieContainer cookies, string caption, out string path)
        {
            string answer = site.SignIn(cookies, "student", "123456");
            var index = new Uri(new Uri(site.BaseUrl), Regex.Match(answer, "window.top.location = '([^']*)'").Groups[1].Value);
            string home = site.Page(index.PathAndQuery.Substring(1), cookies);
            var left = new Uri(index, Regex.Match(home, "<frame name=\"leftFrame\" src=\"([^\"]*)\"").Groups[1].Value);
            Match link = Regex.Match(site.Page(left.PathAndQuery.Substring(1), cookies), "<a href='([^']*)' class='\\w+' target='mainFrame'>" + caption + "</a>");
            Assert.True(link.Success, "no link " + caption);
            path = new Uri(left, link.Groups[1].Value).PathAndQuery.Substring(1);
            return site.Page(path, cookies);
        }

        [Fact]
        public void Fees_ListHisPaymentsAndBalance_OfTheKindChosen()
        {
            var cookies = new CookieContainer();
            string path;
            string fees = FromToolbar(cookies, "费用明细", out path);
            Assert.Equal("StudentCenter/TeachingQuery/StudentExpensesInfo.aspx", path);
            // his tuition: 5000 paid, the 400 of C001 subtracted
            Assert.Contains("<td>缴费</td><td>5000</td>", fees);
            Assert.Contains("<td>计算机应用基础</td><td>&nbsp;</td><td>&nbsp;</td><td>400</td>", fees);
            Assert.Contains("余额：4600", fees);

            string exams = site.Post(path, cookies, fees, "__EVENTTARGET", "ctl00$ContentPlaceHolder1$ddlExpensesType",
                "ctl00$ContentPlaceHolder1$ddlExpensesType", "2");
            Assert.Contains("<td>缴考试费</td><td>200</td>", exams);
            Assert.Contains("余额：200", exams);
        }

        [Fact]
        public void Opinion_GivenFromTheListsRow_IsShownInTheList_AndAnEmptyOneIsRefused()
        {
            var cookies = new CookieContainer();
            string path;
            string list = FromToolbar(cookies, "助学评价", out path);
            Assert.Equal("StudentCenter/TeachingQuery/StudentAssistOpinion.aspx", path);
            Match row = Regex.Match(list, "<td>计算机应用基础课程辅导</td>.*?onclick=\"window.open\\(this.href\\);return false;\" href=\"([^\"]*)\">评价</a>", RegexOptions.Singleline);
            Assert.True(row.Success, list);
            string opinion = new Uri(new Uri(site.BaseUrl + path), WebUtility.HtmlDecode(row.Groups[1].Value)).PathAndQuery.Substring(1);
            Assert.Equal("StudentCenter/Assist/AddStudentOpinion.aspx?assistid=1&assistapplyid=1", opinion);
            try
            {
                string form = site.Page(opinion, cookies);
                Assert.Contains("alert('请选择一个评价等级或填写评价内容！')",
                    site.Post(opinion, cookies, form, "ddlOpinionLevel", "0", "txtOpinionContent", " ", "btnApply", "提交"));
                Assert.Contains("alert('填写成功！')",
                    site.Post(opinion, cookies, form, "ddlOpinionLevel", "2", "txtOpinionContent", "辅导时间合适", "btnApply", "提交"));
                // its 返回 leads back to the list, which shows the opinion in the row
                Assert.Contains("<td>计算机应用基础课程辅导</td><td>每周三晚上在线辅导，解答课程学习中的问题。</td><td></td><td>基本满意</td><td>辅导时间合适</td>",
                    site.Post(opinion, cookies, form, "btnReturn", "返回"));
            }
            finally
            {
                site.AcademicSql("DELETE FROM jw_Assist_StudentOpinion WHERE StudentCode = '109991001'");
            }
        }
    }
}
