using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Jobs of the student centre pages Notice..top that need no database, through the running site.
    /// </summary>
    public class StudentCenterMoreJobsTests : IClassFixture<SiteFixture>
    {
        readonly SiteFixture site;

        public StudentCenterMoreJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void Tip_ShowsTheMessageEncoded_WithItsLineBreaks()
        {
            string page = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "StudentCenter/Tip.aspx?ERROR_MESSAGE=%3Cb%3Eclosed%3C/b%3Ehtmlbrask%20the%20centre", null));
            Assert.Contains("&lt;b&gt;closed&lt;/b&gt;<br>ask the centre", page);
        }

        [Fact]
        public void Play_ChoosesThePlayerByTheFileExtension()
        {
            string windowsMedia = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "StudentCenter/p_learning_play.aspx?url=lesson.WMV", null));
            string realMedia = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "StudentCenter/p_learning_play.aspx?url=lesson.rm", null));
            Assert.Contains("callplay('lesson.WMV','0');", windowsMedia);
            Assert.Contains("callplay('lesson.rm','1');", realMedia);
        }
    }
}
