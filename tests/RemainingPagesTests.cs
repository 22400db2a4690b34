using System;
using System.IO;
using System.Net;
using TALRENIX.LMS.WebBase;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The last pages of part 002 brought into the build, on the site that start.sh serves.
    /// </summary>
    [Collection("Site")]
    public class RemainingPagesTests
    {
        readonly SiteFixture site;

        public RemainingPagesTests(SiteFixture site)
        {
            this.site = site;
        }

        // the text of an answer, an error page too
        string Request(string path, CookieContainer cookies)
        {
            try
            {
                return SiteFixture.Text(SiteFixture.Get(site.BaseUrl + path, cookies));
            }
            catch (WebException e) when (e.Response != null)
            {
                return SiteFixture.Text((HttpWebResponse)e.Response);
            }
        }

        // A signed-in student opens homework only with the key that the homework list signs for
        // him (CourseExerciseID and his user ID); any other key is refused before the paper loads.
        [Fact]
        public void DoHomework_RefusesAKeyNotSignedForTheStudent()
        {
            string name = "_RemainingPagesTests_" + Guid.NewGuid().ToString("N") + ".aspx";
            string file = Path.Combine(SiteFixture.WebRoot, name);
            File.WriteAllText(file, "<%@ Page Language=\"C#\" %><%@ Import Namespace=\"TALRENIX.LMS.WebBase\" %><%@ Import Namespace=\"TALRENIX.LMS.BusinessEntities.User\" %>"
                + "<script runat=\"server\">protected void Page_Load(object sender, EventArgs e) {"
                + " WebSession.Student = new StudentBaseInfo { StudentID = 7, LoginName = \"s\", UserType = UserTypeEnum.Student };"
                + " WebSession.CurrentUserType = UserTypeEnum.Student; }</script>");
            var cookies = new CookieContainer();
            try
            {
                Request(name, cookies);
            }
            finally
            {
                File.Delete(file);
            }

            Assert.Contains("你没有权限访问此页面", Request("StudentCenter/OnLineJob/DoHomework.aspx?CourseExerciseID=3&key=" + SecurityUtility.MD516("38"), cookies));
            Assert.DoesNotContain("你没有权限访问此页面", Request("StudentCenter/OnLineJob/DoHomework.aspx?CourseExerciseID=3&key=" + SecurityUtility.MD516("37"), cookies));
        }
    }
}
