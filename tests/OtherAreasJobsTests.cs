/*
 * Runs jobs of the inquiry, courseware and test-paper pages against the shared site fixture and
 * checks what their answers contain. Request fetches a path without following redirects, so a test
 * can read the status and the Location header as well as the body. The test-paper test writes a
 * page into the web root that fills the test-paper user control with a one-question paper in
 * review mode. It requests that page and deletes the file in a finally block, so a failing
 * assertion does not leave it behind.
 */
using System;
using System.IO;
using System.Net;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Part 002's other areas: jobs of the inquiry, courseware and test-paper pages
    /// that run without a database, on the site that start.sh serves.
    /// </summary>
    [Collection("Site")]
    public class OtherAreasJobsTests
    {
        /// <summary>
        /// Given by the Site collection, so every test here uses the one running site and its base
        /// URL.
        /// </summary>
        readonly SiteFixture site;

        public OtherAreasJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        // the status, the Location header and the text of an answer, redirects not followed
        Tuple<int, string, string> Request(string path)
        {
            // The answer is the redirect itself, not the page it points to; a missing Location
            // becomes an empty string so the EndsWith checks need no null test.
            using (HttpWebResponse response = SiteFixture.GetNoRedirect(site.BaseUrl + path))
                return Tuple.Create((int)response.StatusCode, response.Headers["Location"] ?? "", SiteFixture.Text(response));
        }

        [Fact]
        public void AnonymousInquiry_SendsTheVisitorToTheQuestionnaireOfItsResource()
        {
            var common = Request("Inquiry/UnKnowInquiryInterFace.aspx?qid=5&user=guest");
            Assert.Equal(302, common.Item1);
            // With no ResourceType given, the visitor is sent to the R1 resource, and qid 5
            // becomes QueryID=5.
            Assert.EndsWith("/Inquiry/View.aspx?QueryID=5&ResourceType=R1&ResourceCode=23859035-DD61-4C02-AB27-59190ABBC524", common.Item2);

            var r4 = Request("Inquiry/UnKnowInquiryInterFace.aspx?qid=5&ResourceType=r4");
            // A lowercase r4 comes back as R4 with its own resource code, so the type is matched
            // regardless of case.
            Assert.EndsWith("/Inquiry/View.aspx?QueryID=5&ResourceType=R4&ResourceCode=ce6796f3-a157-4614-b46a-533268b9b364", r4.Item2);
        }

        [Fact]
        public void CannotStudy_NamesTheStepThatIsMissing()
        {
            Assert.Contains("您尚未完成专题课程学习", Request("Scorm/cannotstudy.aspx?error=0").Item3);
            // Without an error parameter the page names a different missing step than with
            // error=0.
            Assert.Contains("您尚未完成测试前测环节", Request("Scorm/cannotstudy.aspx").Item3);
        }

        [Fact]
        public void TestPaperControl_ShowsThePaperForReview_WithTheCorrectAnswer()
        {
            // A GUID in the file name keeps repeated or parallel runs from writing over each
            // other's page.
            string name = "_OtherAreasJobsTests_" + Guid.NewGuid().ToString("N") + ".aspx";
            string file = Path.Combine(SiteFixture.WebRoot, name);
            File.WriteAllText(file, "<%@ Page Language=\"C#\" %>"
                + "<%@ Register Src=\"~/SOLRARIXExercise/UserControl/OpenTestPaper/UserControl_TestPaper.ascx\" TagName=\"TestPaper\" TagPrefix=\"uc\" %>"
                + "<script runat=\"server\">protected void Page_Load(object sender, EventArgs e) {"
                + " QTM.TestPaper paper = new QTM.TestPaper(\"paper-1\", \"期中测验\");"
                + " QTM.TestPaperSection section = new QTM.TestPaperSection { ID = \"s1\", Title = \"单选题\" };"
                + " QTM.SingleChoice single = new QTM.SingleChoice { ID = \"q1\", Title = \"q1\", Content = \"一加一等于几\", Score = \"5\", DefaultScore = \"0\", CorrectAnswer = \"B\" };"
                + " single.ChoiceItems.Add(new QTM.ChoiceItem(\"A\", \"壹\")); single.ChoiceItems.Add(new QTM.ChoiceItem(\"B\", \"贰\"));"
                + " section.Question.Add(single); paper.TestPaperSection.Add(section);"
                + " Paper1.DisplayMode = OpenTestPaper.DisplayMode.Review; Paper1.TestPaperXML = paper.ToIMSXML(); }</script>"
                + "<html><head runat=\"server\"><title>t</title></head><body><form runat=\"server\"><uc:TestPaper ID=\"Paper1\" runat=\"server\" /></form></body></html>");
            try
            {
                // The page is compiled on its first request; the checks cover the paper title as a
                // heading, the question text, a choice shown as its label, a dot and its text, and
                // the correct answer that review mode adds.
                string page = Request(name).Item3;
                Assert.Contains("<h2>期中测验</h2>", page);
                Assert.Contains("一加一等于几", page);
                Assert.Contains("B. 贰", page);
                Assert.Contains("正确答案：B", page);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
