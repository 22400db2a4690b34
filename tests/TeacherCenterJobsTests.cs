/*
 * Requests teacher-centre pages of the running site without following redirects and checks their
 * text, status and Location header. It covers the homework export page's file count and download
 * link, and the query detail page's dialog close, its redirect to a local page and its handling of
 * another site's address.
 */
using System.Net;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The teacher centre's jobs that run without a database, requested from the running site.
    /// </summary>
    [Collection("Site")]
    public class TeacherCenterJobsTests
    {
        readonly SiteFixture site;

        public TeacherCenterJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Sets answer to the unfollowed response, so a 302 keeps its Location header, and returns
        /// the body's text.
        /// </summary>
        string Get(string path, out HttpWebResponse answer)
        {
            answer = SiteFixture.GetNoRedirect(site.BaseUrl + path);
            return SiteFixture.Text(answer);
        }

        [Fact]
        public void MarkOutPutFiles_ShowsTheFileCount_AndLinksOnlyAWebAddress()
        {
            HttpWebResponse answer;
            string page = Get("TeacherCenter/OfflineHw/MarkOutPutFiles.aspx?icount=3&JobID=5&url=" + WebUtility.UrlEncode("http://files.example/mark/5.zip"), out answer);
            Assert.Contains("共导出 3 个文件", page);
            Assert.Contains("<a href=\"http://files.example/mark/5.zip\">文件下载</a>", page);
            Assert.Contains("Mark.aspx?JobID=5", page);

            // A javascript: address must get no download link at all.
            page = Get("TeacherCenter/OfflineHw/MarkOutPutFiles.aspx?icount=1&JobID=5&url=" + WebUtility.UrlEncode("javascript:alert(1)"), out answer);
            Assert.DoesNotContain("文件下载", page);
        }

        [Fact]
        public void QueryReturnPage_ClosesADialog_RedirectsToALocalPage_AndIgnoresAnotherSite()
        {
            HttpWebResponse answer;
            Assert.Contains("window.close();", Get("TeacherCenter/Inquiry/Tb_e_Query/Detail.aspx?url=isclose", out answer));

            // The | in the passed address comes back as &, so ResourceType=R2|QueryID=7 redirects
            // to ResourceType=R2&QueryID=7.
            Get("TeacherCenter/Inquiry/Tb_e_Query/Detail.aspx?url=" + WebUtility.UrlEncode("Default.aspx?ResourceType=R2|QueryID=7"), out answer);
            Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
            Assert.EndsWith("/TeacherCenter/Inquiry/Tb_e_Query/Default.aspx?ResourceType=R2&QueryID=7", answer.Headers["Location"]);

            // A protocol-relative address to another host is not followed: the page answers 200,
            // not 302.
            Get("TeacherCenter/Inquiry/Tb_e_Query/Detail.aspx?url=" + WebUtility.UrlEncode("//evil.example/x"), out answer);
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
        }
    }
}
