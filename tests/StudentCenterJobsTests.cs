/*
 * Drives two student centre pages on the shared site. The courseware login hand-off is checked by
 * its status and Location header, without following the redirect. The graduation error page is
 * checked for HTML-encoding the message it gets in its query string.
 */
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace TALRENIX.Tests
{
    [Collection("Site")]
    public class StudentCenterJobsTests
    {
        readonly SiteFixture site;

        public StudentCenterJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        // The courseware login of the training partner: the page signs the signed-in user, the
        // school, the course, its shared key and the key it was given; another user is refused.
        [Fact]
        public void CourseWareEnauth_SendsToThePartnerLoginWithTheSignedKey()
        {
            string location;
            HttpStatusCode status;
            CookieContainer student = site.SignIn("student");
            // A user_name other than the signed-in student's gets 403 rather than a redirect.
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + "StudentCenter/CourseWare/enauth.aspx?user_name=s01&course_code=C7&key=k9", student))
                Assert.Equal(HttpStatusCode.Forbidden, answer.StatusCode);
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + "StudentCenter/CourseWare/enauth.aspx?user_name=student&course_code=C7&key=k9", student))
            {
                status = answer.StatusCode;
                location = answer.Headers["Location"];
            }
            // The expected md5key is the MD5 of the school code, user name, course code, shared
            // key and given key, joined without separators in that order; x2 writes each byte as
            // two lowercase hex digits.
            byte[] hash = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes("YOUR_SCHOOL_CODEstudentC7YOUR_SHARED_KEYk9"));
            var md5 = new StringBuilder();
            foreach (byte b in hash) md5.Append(b.ToString("x2"));

            Assert.Equal(HttpStatusCode.Found, status);
            Assert.Equal("http://training.partner.example/common/netinterfacelogin.jsf?user_name=student&school_code=YOUR_SCHOOL_CODE&course_code=C7&md5key=" + md5, location);
        }

        [Fact]
        public void GraduateErrorMessage_ShowsTheMessageItIsGiven_Encoded()
        {
            // The markup passed in must come back with its angle brackets encoded, not as a bold
            // element.
            string page = SiteFixture.Text(SiteFixture.GetNoRedirect(site.BaseUrl + "StudentCenter/GraduateManage/ErrorMessage.aspx?ERROR_MESSAGE=" + WebUtility.UrlEncode("<b>批次未开放</b>")));
            Assert.Contains("&lt;b&gt;批次未开放&lt;/b&gt;", page);
        }
    }
}
