/*
 * Requests administration pages from the running site that the "Site" collection's SiteFixture
 * serves, and checks substrings of the HTML they answer with. Each test is a single GET, except
 * the sign-in, which is a GET and then a form post. None of the checks rests on rows of a
 * database.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Administration pages (Admin_Inquiry .. Admin_testMD5) whose jobs run without a database,
    /// requested from the running site.
    /// </summary>
    [Collection("Site")]
    public class AdminSiteJobsTests
    {
        /// <summary>
        /// Given by xUnit from the "Site" collection; only its BaseUrl is used here.
        /// </summary>
        readonly SiteFixture site;

        public AdminSiteJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void AdminLogin_WithAWrongValidationCode_IsRefusedBeforeTheUserLookup()
        {
            // The GET and the post share one container, so the post arrives in the session that
            // the GET opened.
            var cookies = new CookieContainer();
            string page = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "Admin/login.aspx", cookies));
            Assert.Contains("ValidatePic.aspx", page);

            // __EVENTTARGET names the sign-in link button, so the post raises its click with the
            // code "0000" typed in the validation box.
            string form = SiteFixture.Form(page, "__EVENTTARGET", "lbtnLogin", "txtUserName", "admin", "txtPassword", "secret", "txtValidateNum", "0000");
            string answer = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "Admin/login.aspx", cookies, form));
            Assert.Contains("验证码错误", answer);
        }

        [Fact]
        public void TestMD5_ShowsTheDigestOfTheDefaultPassword()
        {
            // With no cookies the page is opened without signing in, and the digest it shows is
            // fixed, so it can be matched as an exact span.
            string page = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "Admin/testMD5.aspx", null));
            Assert.Contains(">670b14728ad9902aecba32e22fa4f6bd</span>", page);
        }

        [Fact]
        public void SiteView_InAddMode_ShowsTheEmptyFormAndOnlyTheAddButton()
        {
            // op=add with id 0 opens the view in add mode, where only the add button is rendered.
            string page = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "Admin/Site/FunctionType/view.aspx?op=add&id=0", null));
            Assert.Contains("添加功能分类", page);
            Assert.Contains("name=\"UserControl1$txtTypeName\"", page);
            Assert.Contains("id=\"btnAdd\"", page);
            Assert.DoesNotContain("id=\"btnUpdate\"", page);
            Assert.DoesNotContain("id=\"btnDelete\"", page);
        }

        [Fact]
        public void NoticeDetail_InAddMode_HidesTheRowsThatTheInsertFillsIn()
        {
            string page = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "Admin/Interactive/Notice/Detail.aspx?Op=add", null));
            Assert.Contains("增加公告", page);
            Assert.Contains("id=\"DetailsViewMessage_TextBoxExpireTime\"", page);
            Assert.Contains("id=\"DetailsViewMessage_ButtonInsertOk\"", page);
            // The rows for the number and the publish time are filled in by the insert, so add
            // mode leaves them out of the page.
            Assert.DoesNotContain("编号", page);
            Assert.DoesNotContain("发布时间", page);
        }
    }
}
