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
    /// Every view of the teacher centre (issue 14) is served without a parser or compilation error:
    /// the pages directly, their masters and controls through them, and a control that no view
    /// registers inside a scratch page of the web root.
    /// </summary>
    [Collection("Site")]
    public class TeacherCenterPagesTests
    {
        static readonly Regex BuildError = new Regex(@"Parser Error|ParseException|Compilation Error|CompilationException|error CS\d{4}|"
            + @"Could not load type|TypeLoadException|Unknown server tag|The file '[^']*' does not exist|is not allowed here|does not have a public property named");

        readonly SiteFixture site;

        public TeacherCenterPagesTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void EveryTeacherCentreView_IsServedWithoutAParserOrCompilationError()
        {
            string web = SiteFixture.WebRoot;
            string area = Path.Combine(web, "TeacherCenter");
            Func<string, string> virtualPath = file => file.Substring(web.Length).Replace('\\', '/');
            string views = string.Join("\n", Directory.GetFiles(web, "*.as?x", SearchOption.AllDirectories)
                .Concat(Directory.GetFiles(web, "*.master", SearchOption.AllDirectories)).Select(File.ReadAllText));

            var targets = Directory.GetFiles(area, "*.aspx", SearchOption.AllDirectories).Select(virtualPath).ToList();
            var scratch = new List<string>();
            try
            {
                foreach (string control in Directory.GetFiles(area, "*.ascx", SearchOption.AllDirectories).Select(virtualPath))
                {
                    if (views.IndexOf("\"~" + control + "\"", StringComparison.OrdinalIgnoreCase) >= 0) continue;
                    string host = Path.Combine(web, "_teachercenter_test_" + scratch.Count + ".aspx");
                    File.WriteAllText(host, "<%@ Page Language=\"C#\" %>\n<%@ Register Src=\"~" + control + "\" TagName=\"C\" TagPrefix=\"t\" %>\n"
                        + "<html><head runat=\"server\"><title></title></head><body><form id=\"form1\" runat=\"server\"><t:C ID=\"C1\" runat=\"server\" /></form></body></html>\n");
                    scratch.Add(host);
                    targets.Add(virtualPath(host));
                }

                var failures = new List<string>();
                foreach (string target in targets)
                {
                    using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl.TrimEnd('/') + target))
                    {
                        string body = SiteFixture.Text(answer);
                        Match error = BuildError.Match(body);
                        if (answer.StatusCode == HttpStatusCode.NotFound || error.Success)
                            failures.Add(target + ": " + (error.Success ? error.Value : "404"));
                    }
                }
                Assert.True(targets.Count > 50, "only " + targets.Count + " views");
                Assert.Empty(failures);
            }
            finally
            {
                scratch.ForEach(File.Delete);
            }
        }
    }
}
