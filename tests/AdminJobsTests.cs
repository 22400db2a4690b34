/*
 * Loads the cache manager list through AdminPagesTests.Request without any sign-in cookies and
 * checks that the Article and Course items appear. It then posts the list back with btnDelete and
 * the first data row's checkbox ticked, and expects a 200 answer with the completion text.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using TALRENIX.LMS.BusinessLogic.Caching;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The jobs of the administration pages (Admin_BaseServiceTest .. Admin_Function) that
    /// run without a database, on the site that start.sh serves.
    /// </summary>
    [Collection("Site")]
    public class AdminJobsTests
    {
        readonly SiteFixture site;

        public AdminJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void CacheManager_ListsTheCacheItems_AndClearsTheCheckedOnes()
        {
            string url = site.BaseUrl + "Admin/CacheManager/Default.aspx";
            Tuple<int, string> list = AdminPagesTests.Request(url);
            Assert.Equal(200, list.Item1);
            foreach (string item in new[] { BizCacheItemEnum.Article.ToString(), BizCacheItemEnum.Course.ToString() })
                Assert.Contains("<td>" + item + "</td>", list.Item2);

            // gvRoles$ctl02 is the grid's first data row, because GridView numbers the header
            // ctl01.
            string form = SiteFixture.Form(list.Item2, "btnDelete", "x", "gvRoles$ctl02$chkSelect", "on");
            Tuple<int, string> cleared = AdminPagesTests.Request(url, form);
            Assert.Equal(200, cleared.Item1);
            Assert.Contains("操作完成！", cleared.Item2);
        }
    }
}
