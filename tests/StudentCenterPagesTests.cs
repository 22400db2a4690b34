using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    [Collection("Site")]
    public class StudentCenterPagesTests
    {
        readonly SiteFixture site;

        public StudentCenterPagesTests(SiteFixture site)
        {
            this.site = site;
        }

        // Every page under StudentCenter/ and every page of a StudentCenter_ class elsewhere (the
        // controls and master pages come with the pages that hold them); an error of the page's own
        // code or of the database is no failure here.
        [Fact]
        public void EveryStudentCentrePage_IsServedWithoutAParserOrCompilationError()
        {
            string web = SiteFixture.WebRoot;
            string area = Path.Combine(web, "StudentCenter") + Path.DirectorySeparatorChar;
            List<string> pages = Directory.GetFiles(web, "*.aspx", SearchOption.AllDirectories)
                .Where(f => f.StartsWith(area) || File.ReadAllText(f).Contains("Inherits=\"StudentCenter_"))
                .Select(f => f.Substring(web.Length + 1).Replace(Path.DirectorySeparatorChar, '/'))
                .OrderBy(f => f, StringComparer.Ordinal).ToList();
            Assert.NotEmpty(pages);

            // a control of the area that no view holds is hosted by a page of its own
            string views = string.Join("\n", Directory.GetFiles(web, "*.as?x", SearchOption.AllDirectories)
                .Concat(Directory.GetFiles(web, "*.master", SearchOption.AllDirectories)).Select(File.ReadAllText));
            var scratch = new List<string>();
            foreach (string control in Directory.GetFiles(area, "*.ascx", SearchOption.AllDirectories))
            {
                string path = control.Substring(web.Length).Replace(Path.DirectorySeparatorChar, '/');
                if (views.IndexOf("\"~" + path + "\"", StringComparison.OrdinalIgnoreCase) >= 0) continue;
                string host = "_studentcentre_test_" + scratch.Count + ".aspx";
                File.WriteAllText(Path.Combine(web, host), "<%@ Page Language=\"C#\" %><%@ Register Src=\"~" + path + "\" TagName=\"C\" TagPrefix=\"t\" %>"
                    + "<html><body><form runat=\"server\"><t:C ID=\"C1\" runat=\"server\" /></form></body></html>");
                scratch.Add(host);
            }

            var failures = new List<string>();
            try
            {
                foreach (string page in pages.Concat(scratch))
                {
                    string body = SiteFixture.Text(SiteFixture.GetNoRedirect(site.BaseUrl + page));
                    Match error = Regex.Match(body, @"Parser Error|Compilation Error|error CS\d{4}|Cannot find type|Could not load type|Unknown server tag");
                    if (error.Success) failures.Add(page + ": " + error.Value);
                }
            }
            finally
            {
                scratch.ForEach(f => File.Delete(Path.Combine(web, f)));
            }
            Assert.Empty(failures);
        }
    }
}
