using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Issue 15: the views of the web root outside Admin/, StudentCenter/ and TeacherCenter/ (master
    /// pages, shared controls and the other areas) on the site that start.sh serves.
    /// </summary>
    [Collection("Site")]
    public class OtherPagesTests
    {
        static readonly string[] OtherAreas = { "Admin/", "StudentCenter/", "TeacherCenter/" };
        static readonly string[] BuildFaults = { "Parser Error", "Compilation Error", "ParseException", "CompilationException", "Cannot find type", "Could not load type" };

        readonly SiteFixture site;
        readonly string web;

        public OtherPagesTests(SiteFixture site)
        {
            this.site = site;
            web = SiteFixture.WebRoot;
        }

        // the status and the text of an answer, redirects not followed
        Tuple<int, string> Request(string path, CookieContainer cookies = null, string form = null)
        {
            using (HttpWebResponse response = SiteFixture.GetNoRedirect(site.BaseUrl + path, cookies, form))
                return Tuple.Create((int)response.StatusCode, SiteFixture.Text(response));
        }

        // a page of the test's own in the web root, removed once it was requested
        Tuple<int, string> RequestScratch(string view, CookieContainer cookies = null, string form = null)
        {
            string name = "_OtherPagesTests_" + Guid.NewGuid().ToString("N") + ".aspx";
            File.WriteAllText(Path.Combine(web, name), view);
            try
            {
                return Request(name, cookies, form);
            }
            finally
            {
                File.Delete(Path.Combine(web, name));
            }
        }

        [Fact]
        public void EveryViewOutsideTheCentres_IsServedWithoutAParserOrCompilationError()
        {
            var faults = new List<string>();
            foreach (string file in Directory.GetFiles(web, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                string path = file.Substring(web.Length + 1).Replace('\\', '/');
                string kind = Path.GetExtension(path).ToLowerInvariant();
                if (path.StartsWith("bin/") || path.StartsWith("_OtherPagesTests_") || OtherAreas.Any(a => path.StartsWith(a)))
                    continue;
                Tuple<int, string> answer;
                if (kind == ".aspx" || kind == ".asmx")
                    answer = Request(path);
                else if (kind == ".master")
                    answer = RequestScratch("<%@ Page Language=\"C#\" MasterPageFile=\"~/" + path + "\" %>");
                else if (kind == ".ascx")
                    answer = RequestScratch("<%@ Page Language=\"C#\" %><%@ Register Src=\"~/" + path + "\" TagName=\"View\" TagPrefix=\"uc\" %>"
                        + "<html><body><form runat=\"server\"><uc:View ID=\"View1\" runat=\"server\" /></form></body></html>");
                else
                    continue;
                string fault = answer.Item1 == 404 ? "not found" : BuildFaults.FirstOrDefault(answer.Item2.Contains);
                if (fault != null)
                    faults.Add(path + ": " + fault);
            }
            Assert.Empty(faults);
        }

        [Fact]
        public void PageSet_BindsTheFirstPageOfTheList_AndItsPagerTurnsToTheNext()
        {
            string view = "<%@ Page Language=\"C#\" %><%@ Register Src=\"~/Ascx/PageSet.ascx\" TagName=\"PageSet\" TagPrefix=\"uc\" %>"
                + "<script runat=\"server\">"
                + "protected void Page_Load(object sender, EventArgs e) { PageSet1.pageInit(Grid1, Items); }"
                + "System.Collections.IList Items(int pageIndex, int pageSize, out int total) {"
                + " var items = new System.Collections.Generic.List<string>(); for (int i = 1; i <= 45; i++) items.Add(\"Item\" + i);"
                + " total = items.Count; return new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(items, pageIndex, pageSize).PageDataSource; }"
                + "</script><html><body><form runat=\"server\"><asp:GridView ID=\"Grid1\" runat=\"server\" /><uc:PageSet ID=\"PageSet1\" runat=\"server\" /></form></body></html>";
            string name = "_OtherPagesTests_" + Guid.NewGuid().ToString("N") + ".aspx";
            File.WriteAllText(Path.Combine(web, name), view);
            try
            {
                // GridPageSize of Web.config: 20 rows a page, counted from 1
                string first = Request(name).Item2;
                string[] rows = Regex.Matches(first, @">(Item\d+)<").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                Assert.Equal(Enumerable.Range(1, 20).Select(i => "Item" + i), rows);
                Assert.Contains("共45条记录", first);

                string next = Request(name, null, SiteFixture.Form(first, "__EVENTTARGET", "PageSet1$Pager1", "__EVENTARGUMENT", "Page$Next")).Item2;
                rows = Regex.Matches(next, @">(Item\d+)<").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                Assert.Equal(Enumerable.Range(21, 20).Select(i => "Item" + i), rows);
            }
            finally
            {
                File.Delete(Path.Combine(web, name));
            }
        }

        [Fact]
        public void StudentMasters_LetEveryKindOfStudentIn_ButNotATeacher_AndSendStrangersToTheLogin()
        {
            string content = "<%@ Page Language=\"C#\" MasterPageFile=\"~/MasterPages/MPageStudentCenter.master\" %>"
                + "<asp:Content ContentPlaceHolderID=\"ContentPlaceHolder1\" runat=\"server\">inside</asp:Content>";
            var stranger = RequestScratch(content);
            Assert.Equal(302, stranger.Item1);
            Assert.Contains("Login.htm", stranger.Item2);

            foreach (string kind in new[] { "Elh", "Audit", "Teacher" })
            {
                // a scratch page signs in a user of that kind into the session, as the login does
                string user = kind == "Teacher" ? "WebSession.Teacher = new TeacherBaseInfo" : "WebSession.Student = new StudentBaseInfo";
                var cookies = new CookieContainer();
                RequestScratch("<%@ Page Language=\"C#\" %><%@ Import Namespace=\"TALRENIX.LMS.WebBase\" %><%@ Import Namespace=\"TALRENIX.LMS.BusinessEntities.User\" %>"
                    + "<script runat=\"server\">protected void Page_Load(object sender, EventArgs e) { " + user + " { LoginName = \"u\", UserType = UserTypeEnum." + kind + " };"
                    + " WebSession.CurrentUserType = UserTypeEnum." + kind + "; }</script>", cookies);
                string page = RequestScratch(content, cookies).Item2;
                Assert.Contains(kind == "Teacher" ? "身份类型不符" : "inside", page);
            }
        }
    }
}
