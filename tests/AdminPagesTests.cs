using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Issue 12: every page under Admin/ on the site that start.sh serves; the controls and master
    /// pages are compiled with the pages that use them, and a control that no view holds on a page
    /// of its own. A page may fail for want of a database or a
    /// signed-in administrator, but not on its view or its code.
    /// </summary>
    [Collection("Site")]
    public class AdminPagesTests
    {
        static readonly string[] BuildFaults = { "Parser Error", "Compilation Error", "ParseException", "CompilationException", "Cannot find type", "Could not load type" };

        readonly SiteFixture site;

        public AdminPagesTests(SiteFixture site)
        {
            this.site = site;
        }

        // the status and the text of an answer, redirects not followed; nginx answers 502 until the
        // FastCGI server behind it has started, so that answer is asked again for a while
        internal static Tuple<int, string> Request(string url, string form = null)
        {
            Tuple<int, string> answer = RequestOnce(url, form);
            for (int wait = 0; answer.Item1 == 502 && wait < 60; wait++)
            {
                System.Threading.Thread.Sleep(2000);
                answer = RequestOnce(url, form);
            }
            return answer;
        }

        static Tuple<int, string> RequestOnce(string url, string form)
        {
            using (HttpWebResponse response = SiteFixture.GetNoRedirect(url, null, form))
                return Tuple.Create((int)response.StatusCode, SiteFixture.Text(response));
        }

        [Fact]
        public void EveryAdminPage_IsServedWithoutAParserOrCompilationError()
        {
            string web = SiteFixture.WebRoot;
            var faults = new List<string>();
            var scratch = new List<string>();
            string views = string.Join("\n", Directory.GetFiles(web, "*.as?x", SearchOption.AllDirectories)
                .Concat(Directory.GetFiles(web, "*.master", SearchOption.AllDirectories)).Select(File.ReadAllText));
            try
            {
                // a control that no view holds is hosted by a page of its own
                foreach (string control in Directory.GetFiles(Path.Combine(web, "Admin"), "*.ascx", SearchOption.AllDirectories))
                {
                    string path = control.Substring(web.Length).Replace('\\', '/');
                    if (views.IndexOf("\"~" + path + "\"", StringComparison.OrdinalIgnoreCase) >= 0) continue;
                    string host = Path.Combine(web, "_admin_test_" + scratch.Count + ".aspx");
                    File.WriteAllText(host, "<%@ Page Language=\"C#\" %><%@ Register Src=\"~" + path + "\" TagName=\"C\" TagPrefix=\"t\" %>"
                        + "<html><body><form runat=\"server\"><t:C ID=\"C1\" runat=\"server\" /></form></body></html>");
                    scratch.Add(host);
                }
                foreach (string file in Directory.GetFiles(Path.Combine(web, "Admin"), "*.aspx", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal).Concat(scratch))
                {
                    string path = file.Substring(web.Length + 1).Replace('\\', '/');
                    Tuple<int, string> answer = Request(site.BaseUrl + path);
                    string fault = answer.Item1 == 404 ? "not found" : BuildFaults.FirstOrDefault(answer.Item2.Contains);
                    if (fault != null)
                        faults.Add(path + ": " + fault);
                }
            }
            finally
            {
                scratch.ForEach(File.Delete);
            }
            Assert.Empty(faults);
        }
    }
}
