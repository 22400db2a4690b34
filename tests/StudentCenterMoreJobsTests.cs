using System.Net;
using System.Threading;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Jobs of the student centre pages Notice..top that need no database, through the running site.
    /// </summary>
    [Collection("Site")]
    public class StudentCenterMoreJobsTests
    {
        readonly SiteFixture site;

        public StudentCenterMoreJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// The page's text; waits while nginx answers 502 because the FastCGI server is not up yet.
        /// </summary>
        static string Page(string url)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    return SiteFixture.Text(SiteFixture.Get(url, null));
                }
                catch (WebException e) when (attempt < 60 && e.Response is HttpWebResponse answer && answer.StatusCode == HttpStatusCode.BadGateway)
                {
                    Thread.Sleep(2000);
                }
            }
        }

        [Fact]
        public void Tip_ShowsTheMessageEncoded_WithItsLineBreaks()
        {
            string page = Page(site.BaseUrl + "StudentCenter/Tip.aspx?ERROR_MESSAGE=%3Cb%3Eclosed%3C/b%3Ehtmlbrask%20the%20centre");
            Assert.Contains("&lt;b&gt;closed&lt;/b&gt;<br>ask the centre", page);
        }

        [Fact]
        public void Play_ChoosesThePlayerByTheFileExtension()
        {
            string windowsMedia = Page(site.BaseUrl + "CourseWare/play.aspx?url=lesson.WMV");
            string realMedia = Page(site.BaseUrl + "CourseWare/play.aspx?url=lesson.rm");
            Assert.Contains("callplay('lesson.WMV','0');", windowsMedia);
            Assert.Contains("callplay('lesson.rm','1');", realMedia);
        }
    }
}
