/*
 * Checks that every view of the web root outside the three centres opens without a server error,
 * grouped by who reaches it. ViewsOf sorts the pages, and the master pages that no file names,
 * into the partner, administrator, teacher and student lists; the views that no list names go to
 * the visitor. AssertOpen wraps each master in a scratch content page and lets
 * SiteFixture.ServerErrors request every view with the account's cookies and the query strings in
 * Queries. It then checks each page in ErrorViews for its own message instead of counting it as an
 * error. Scratch .aspx files set session state or host controls and are deleted in finally blocks.
 * The last two tests check the PageSet pager and who the student master lets in.
 */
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
    /// Every view of the web root outside Admin/, StudentCenter/ and TeacherCenter/ opens
    /// without a server error, signed in as the account whose centre links to it, with the query
    /// string that its links give it; the master pages and shared controls.
    /// </summary>
    [Collection("Site")]
    public class OtherPagesTests
    {
        /// <summary>
        /// Areas that ViewsOf drops before any list is consulted. Matching is StartsWith on the
        /// path relative to the web root, so the trailing slash matters: "Adminr/x.aspx" does not
        /// start with "Admin/", so it stays for AdministratorViews.
        /// </summary>
        static readonly string[] Centres = { "Admin/", "StudentCenter/", "TeacherCenter/" };

        // the learning centre's and the university's report views, which their staff opens, signed in
        // by the partners' own programs (the sessions SolrarixLcenterCode and SolrarixUniversityCode)
        static readonly string[] PartnerViews =
        {
            "ReportForms/SubjectExerciseForLC.aspx", "ReportForms/SubjectExerciseForUniversity.aspx", "MasterPages/MPagePartnerCenter.master"
        };

        // the views that the administration opens (its left frame, the base tables)
        static readonly string[] AdministratorViews = { "Adminr/", "Tb/" };

        // the views that the teacher centre links to: the teacher's tools and the exercises he sets
        static readonly string[] TeacherViews =
        {
            "Calendar/", "Chat/CourseChatPlanView.aspx", "ChatPlanSearch.aspx", "Inquiry/detail.aspx",
            "Inquiry/LoadUserAnswerXml.aspx", "Inquiry/StatResult", "ReportForms/", "SOLRARIXExercise/ReportForms/",
            "SOLRARIXExercise/Teacher/", "SOLRARIXExercise/Default.aspx", "SOLRARIXExercise/Message.aspx", "WebsiteMessage/", "ViewImage.aspx",
            "MasterPage/MasterPageTeacher.master", "MasterPages/MPageTeacher", "MasterPages/MpageTeacherPopup.master"
        };

        // the views that the student centre links to: its courses' coursewares, chats, inquiries and exercises
        static readonly string[] StudentViews =
        {
            "Address/", "Ascx/", "BBS/", "Chat/EnterChat.aspx", "CourseWare/", "DigitalLibrary.aspx", "Editor/", "Email/", "Inquiry/",
            "InterFace/ask/", "Interface/CourseWare/", "SOLRARIXExercise/", "Scorm/", "SetPassword.aspx", "Student/", "UserRequestLog", "test.aspx",
            "MasterPage/MasterPageStudent.master", "MasterPages/MPageOpenUser.master", "MasterPages/MPageStudent",
            "MasterPages/MasterPageInteractive.master"
        };

        // the query strings that the site's links and redirects give the views (the rows that they
        // name are seeded)
        static readonly Dictionary<string, string> Queries = new Dictionary<string, string>
        {
            { "Address/AddressIndex.aspx", "Moor=2" },
            { "Address/CategoryInfo.aspx", "Op=edit&CateGoryID=2801" },
            { "Address/ContactInfo.aspx", "Op=edit&ContactID=2801" },
            { "Address/Message.aspx", "msstype=1&usertype=2" },
            { "Address/addright.aspx", "Moor=2" },
            { "Calendar/CalendarDelete.aspx", "calendarid=2802," },
            { "Calendar/CalendarIndex.aspx", "currentDate=2024-01-01" },
            { "Calendar/CalendarWindow.aspx", "WorkStyle=edit&key=2801" },
            { "Chat/CourseChatPlanView.aspx", "ChatPlanID=2801" },
            { "Chat/EnterChat.aspx", "ChatPlanID=2801" },
            { "CourseWare/OpenCourseWare.aspx", "CourseWareID=1&CourseID=1&CourseClassName=C001&CourseWareName=lesson01" },
            { "CourseWare/OpenCourseWareNew.aspx", "coursewareid=1&courseid=1&CourseClassName=C001&CourseWareName=lesson01" },
            { "CourseWare/play.aspx", "url=lesson01.wmv" },
            { "CourseWare/playcsf.aspx", "url=lesson01.csf" },
            { "Inquiry/LoadUserAnswerXml.aspx", "BatchID=2801" },
            { "Inquiry/StatResult.aspx", "QueryID=2801&ResourceType=R2&ResourceCode=1" },
            { "Inquiry/StatResultExport.aspx", "QueryID=2801&ResourceType=R2&ResourceCode=1" },
            { "Inquiry/TemporaryInquiry.aspx", "Question=1&Answer=A&Model=1" },
            { "Inquiry/TemporaryInquiry2011.aspx", "Answer=1,A,1;2,B,1" },
            { "Inquiry/View.aspx", "QueryID=2801&ResourceType=R2&ResourceCode=1" },
            { "Inquiry/detail.aspx", "QueryID=2801&BatchID=2801" },
            { "Inquiry/list.aspx", "ResourceType=R2&ResourceCode=1" },
            { "InterFace/Portal/UserLogin.aspx", "token=1" },
            { "Interface/CourseWare/zjenauth.aspx", "flag=2&lessionid=1&username=student" },
            { "ReportForms/ExerciseAnalyse.aspx", "ExerciseId=e2800000-0000-4000-8000-000000000001" },
            { "SOLRARIXExercise/HomeworkReview.aspx", "HomeworkID=e2800000-0000-4000-8000-000000000010" },
            { "SOLRARIXExercise/HomeworkReview.ascx", "HomeworkID=e2800000-0000-4000-8000-000000000010" },
            { "SOLRARIXExercise/Student/StudentCourseExercist.ascx", "CourseID=1" },
            { "SOLRARIXExercise/Teacher/HomeworkJudge/StudentList.aspx", "CourseID=1&ExerciseID=e2800000-0000-4000-8000-000000000001" },
            { "SOLRARIXExercise/Teacher/HomeworkManage/AjaxHomeworkEdit.aspx", "Mode=Add&CourseID=1&BackUrl=Default.aspx" },
            { "SOLRARIXExercise/Teacher/HomeworkManage/SelectRule.aspx", "ExerciseID=e2800000-0000-4000-8000-000000000001&BackUrl=Default.aspx" },
            { "SOLRARIXExercise/Teacher/HomeworkManage/TestPaperList.aspx", "ExerciseID=e2800000-0000-4000-8000-000000000001" },
            { "SOLRARIXExercise/Teacher/HomeworkManage/TestPaperPreview.aspx", "TestPaperId=e2800000-0000-4000-8000-000000000002&ExerciseId=e2800000-0000-4000-8000-000000000001" },
            { "SOLRARIXExercise/Teacher/MarkExercise.aspx", "HomeworkID=e2800000-0000-4000-8000-000000000004" },
            { "SOLRARIXExercise/UserControl/OpenTestPaper/Dialog/dialogFrame.aspx", "url=uploadFile.aspx&UploadPath=test" },
            { "SOLRARIXExercise/UserControl/OpenTestPaper/Dialog/uploadFile.aspx", "UploadPath=test" },
            { "Scorm/Default.aspx", "CourseID=1&CourseWareID=1" },
            { "Scorm/Scorm.aspx", "CourseID=1&CourseWareID=1" },
            { "Scorm/right.aspx", "CourseID=1&CourseWareID=1" },
            { "Scorm/top.aspx", "CourseID=1&CourseWareID=1" },
            { "Student/ExerciseList.aspx", "CourseID=1" },
            { "Student/Homework.aspx", "ExerciseID=e2800000-0000-4000-8000-000000000001" },
            { "Student/HomeworkHistoryList.aspx", "ExerciseID=e2800000-0000-4000-8000-000000000001" },
            { "Student/HomeworkHistoryReview.aspx", "HomeworkID=e2800000-0000-4000-8000-000000000003" },
            { "Student/ShowAnswerCondition.aspx", "ExerciseID=e2800000-0000-4000-8000-000000000001" },
            { "Tb/b/ChatType/Detail.aspx", "Op=edit&ChatTypeCode=1" },
            { "Tb/b/TitleType/Detail.aspx", "Op=edit&TitleTypeID=1" },
            { "Tb/e/PtScoreBatch/Detail.aspx", "Op=edit&BatchID=1&UniversityCode=10999" },
            { "UserRequestLogBegin.aspx", "UserName=student&UserType=Student&CurrentPage=StudentCenter/Index.aspx" },
            { "UserRequestLogEnd.aspx", "RequestPageID=e2800000-0000-4000-8000-0000000000ff" },
        };

        // the courseware partner's return page, whose job is to show the partner's error: every flag
        // ends in an exception with its message, which the error page shows
        static readonly Dictionary<string, string> ErrorViews = new Dictionary<string, string>
        {
            { "Interface/CourseWare/zjenauth.aspx", "参数传递错误" },
        };

        /// <summary>
        /// The fixture that the Site collection shares; it supplies BaseUrl, the sign-ins and the
        /// bulk ServerErrors request.
        /// </summary>
        readonly SiteFixture site;
        /// <summary>
        /// The physical web root. Scratch pages are written directly into it because they are
        /// requested by their bare file name.
        /// </summary>
        readonly string web;

        public OtherPagesTests(SiteFixture site)
        {
            this.site = site;
            web = SiteFixture.WebRoot;
        }

        // the status and the text of an answer, redirects not followed
        Tuple<int, string> Request(string path, CookieContainer cookies = null, string form = null)
        {
            // The status is cast to int so that tests can compare it with plain numbers such as
            // 302. The response is disposed before the tuple is returned, so its text is read
            // first.
            using (HttpWebResponse response = SiteFixture.GetNoRedirect(site.BaseUrl + path, cookies, form))
                return Tuple.Create((int)response.StatusCode, SiteFixture.Text(response));
        }

        // a page of the test's own in the web root, removed once it was requested
        Tuple<int, string> RequestScratch(string view, CookieContainer cookies = null, string form = null)
        {
            // A fresh GUID keeps repeated or parallel scratch pages from overwriting each other.
            // The fixed prefix marks the file as this test's own.
            string name = "_OtherPagesTests_" + Guid.NewGuid().ToString("N") + ".aspx";
            File.WriteAllText(Path.Combine(web, name), view);
            try
            {
                return Request(name, cookies, form);
            }
            finally
            {
                // Deleting in finally, even when the request throws, matters because ViewsOf scans
                // the web root on disk. A leftover scratch page would otherwise become a view that
                // no list names and be requested by the visitor test.
                File.Delete(Path.Combine(web, name));
            }
        }

        // the views of the area, and its master pages that no view holds, that a list names (a folder
        // or a view) before any later list; with null, those that no list names
        static List<string> ViewsOf(string[] list)
        {
            // Order decides ownership, because a view goes to the first list with a matching
            // prefix. ReportForms/SubjectExerciseForLC.aspx is taken by PartnerViews before
            // TeacherViews' "ReportForms/" can claim it. In the same way,
            // "SOLRARIXExercise/Teacher/" goes to the teacher before StudentViews'
            // "SOLRARIXExercise/" sees it.
            string[][] lists = { PartnerViews, AdministratorViews, TeacherViews, StudentViews };
            // The joined text of every .aspx, .ascx, .asmx, .ashx and .master file. It is searched
            // only to find which master pages some file references.
            string root = SiteFixture.WebRoot, views = string.Join("\n", Directory.GetFiles(root, "*.as?x", SearchOption.AllDirectories)
                .Concat(Directory.GetFiles(root, "*.master", SearchOption.AllDirectories)).Select(File.ReadAllText));
            // Turns each master's full path into a web-root-relative path with forward slashes;
            // this assumes WebRoot has no trailing separator. A master is kept only when no file
            // contains it quoted as "~/path", compared case-insensitively. For example, a file
            // holding "~/MasterPages/MPageStudent.master" removes that master, since a content
            // page already opens it.
            IEnumerable<string> masters = Directory.GetFiles(root, "*.master", SearchOption.AllDirectories).Select(f => f.Substring(root.Length + 1).Replace('\\', '/'))
                .Where(m => views.IndexOf("\"~/" + m + "\"", StringComparison.OrdinalIgnoreCase) < 0);
            // FirstOrDefault returns the owning array, or null when no list matches, and ==
            // compares references. Callers must therefore pass the static arrays themselves, and
            // passing null selects exactly the unowned views.
            return SiteFixture.Views("").Concat(masters).Where(v => !Centres.Any(v.StartsWith) && lists.FirstOrDefault(l => l.Any(v.StartsWith)) == list).ToList();
        }

        void AssertOpen(CookieContainer cookies, List<string> views)
        {
            // Guards against a list that matches nothing, such as a prefix that no longer exists,
            // which would otherwise pass without requesting anything.
            Assert.NotEmpty(views);
            // a master page opens in a content page of its own
            Dictionary<string, string> hosts = views.Where(v => v.EndsWith(".master")).ToDictionary(m => m, m => "_OtherPagesTests_" + Path.GetFileNameWithoutExtension(m) + ".aspx");
            // Each host fills only ContentPlaceHolder1, so every master tested here needs a
            // placeholder with that ID. The host name is built from the master's file name without
            // its folder.
            foreach (var host in hosts)
                File.WriteAllText(Path.Combine(web, host.Value), "<%@ Page Language=\"C#\" MasterPageFile=\"~/" + host.Key + "\" %>"
                    + "<asp:Content ContentPlaceHolderID=\"ContentPlaceHolder1\" runat=\"server\" />");
            List<string> errors;
            try
            {
                // Hosts are requested in place of their masters, so an error from a master is
                // reported under its host's name. Hosts have no entry in Queries and are requested
                // without a query string.
                errors = site.ServerErrors(cookies, views.Select(v => hosts.ContainsKey(v) ? hosts[v] : v), Queries);
            }
            finally
            {
                // The hosts are removed even when ServerErrors throws, for the same reason scratch
                // pages are.
                foreach (string host in hosts.Values) File.Delete(Path.Combine(web, host));
            }
            // Each ErrorViews page in this list must show its message when requested with its
            // link's query string. Every ErrorViews key therefore needs an entry in Queries, or
            // the lookup throws.
            foreach (var view in ErrorViews.Where(v => views.Contains(v.Key)))
                Assert.Contains(view.Value, Request(view.Key + "?" + Queries[view.Key], cookies).Item2);
            // Error entries are taken to start with the view path followed by a colon. The text
            // before the first colon identifies the view, and the expected errors of ErrorViews
            // are dropped this way. Every entry must contain a colon for Substring to succeed.
            errors.RemoveAll(e => ErrorViews.ContainsKey(e.Substring(0, e.IndexOf(':'))));
            // The failure message lists every remaining error, one per line.
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        [Fact]
        public void ThePartnersReportViews_OpenForTheirStaff()
        {
            // The scratch page writes both partner codes into the session tied to this container's
            // cookie. The following requests in AssertOpen therefore arrive as the partners'
            // programs leave them. The scratch page's own answer is ignored.
            var cookies = new CookieContainer();
            RequestScratch("<%@ Page Language=\"C#\" %><script runat=\"server\">protected void Page_Load(object sender, EventArgs e) {"
                + " Session[\"SolrarixLcenterCode\"] = \"1099901\"; Session[\"SolrarixUniversityCode\"] = \"10999\"; }</script>", cookies);
            AssertOpen(cookies, ViewsOf(PartnerViews));
        }

        [Fact]
        public void TheAdministrationsViews_OpenForTheAdministrator()
        {
            // SignInAdministrator returns the cookies of an administrator session.
            AssertOpen(site.SignInAdministrator(), ViewsOf(AdministratorViews));
        }

        [Fact]
        public void TheTeachersViews_OpenForTheTeacher()
        {
            // The seeded "teacher" account, whose centre links to the views in TeacherViews.
            AssertOpen(site.SignIn("teacher"), ViewsOf(TeacherViews));
        }

        // the address book's message page sends to the contacts that the student picked on the list
        [Fact]
        public void TheStudentsViews_OpenForTheStudent()
        {
            CookieContainer student = site.SignIn("student");
            // The first GET supplies the list's fields and the name of the first contact checkbox.
            // The postback then ticks that box and fires MessageLinkButton. If no checkbox is
            // found, the field name is posted as empty.
            string book = Request("Address/addright.aspx?Moor=2", student).Item2;
            Request("Address/addright.aspx?Moor=2", student, SiteFixture.Form(book, "__EVENTTARGET", "MessageLinkButton",
                Regex.Match(book, "name=\"([^\"]*doCheckBox)\"").Groups[1].Value, "on"));
            AssertOpen(student, ViewsOf(StudentViews));
        }

        // the sign-in pages, the entries of the partner sites and the site's own message and error pages
        [Fact]
        public void TheOtherViews_OpenForAVisitor()
        {
            // A fresh container has no session, so each view is opened as a stranger would open
            // it.
            AssertOpen(new CookieContainer(), ViewsOf(null));
        }

        [Fact]
        public void PageSet_BindsTheFirstPageOfTheList_AndItsPagerTurnsToTheNext()
        {
            // A page that binds a GridView through the PageSet control. Items builds 45 strings
            // and returns only the requested page of them through PageDataSourceProvider, while
            // reporting all 45 through total.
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
                // Reads the grid's cells in order, keeping only the text of cells that hold
                // exactly "Item" followed by digits.
                string[] rows = Regex.Matches(first, @">(Item\d+)<").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                Assert.Equal(Enumerable.Range(1, 20).Select(i => "Item" + i), rows);
                // The pager shows the total of 45 from Items, not the 20 rows that are bound.
                Assert.Contains("共45条记录", first);

                // The postback carries the first answer's fields and no cookies, so the page's
                // position comes from the posted form alone. "Page$Next" on the pager moves from
                // page 1 to page 2, which holds Item21 to Item40. A third page would hold the
                // remaining 5.
                string next = Request(name, null, SiteFixture.Form(first, "__EVENTTARGET", "PageSet1$Pager1", "__EVENTARGUMENT", "Page$Next")).Item2;
                rows = Regex.Matches(next, @">(Item\d+)<").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                Assert.Equal(Enumerable.Range(21, 20).Select(i => "Item" + i), rows);
            }
            finally
            {
                // Written and removed here rather than through RequestScratch because the page is
                // requested twice.
                File.Delete(Path.Combine(web, name));
            }
        }

        [Fact]
        public void StudentMasters_LetEveryKindOfStudentIn_ButNotATeacher_AndSendStrangersToTheLogin()
        {
            string content = "<%@ Page Language=\"C#\" MasterPageFile=\"~/MasterPages/MPageStudentCenter.master\" %>"
                + "<asp:Content ContentPlaceHolderID=\"ContentPlaceHolder1\" runat=\"server\">inside</asp:Content>";
            // With no session, the master redirects instead of rendering, and the 302 body names
            // the login page.
            var stranger = RequestScratch(content);
            Assert.Equal(302, stranger.Item1);
            Assert.Contains("Login.htm", stranger.Item2);

            // Each kind gets its own container, so a session set for one kind never reaches the
            // next.
            foreach (string kind in new[] { "Elh", "Audit", "Teacher" })
            {
                // a scratch page signs in a user of that kind into the session, as the login does, with
                // the school enrolment that the login gives a student (the master's header reads it)
                string user = kind == "Teacher" ? "WebSession.Teacher = new TeacherBaseInfo" : "WebSession.Student = new StudentBaseInfo";
                var cookies = new CookieContainer();
                RequestScratch("<%@ Page Language=\"C#\" %><%@ Import Namespace=\"TALRENIX.LMS.WebBase\" %><%@ Import Namespace=\"TALRENIX.LMS.BusinessEntities.User\" %>"
                    + "<script runat=\"server\">protected void Page_Load(object sender, EventArgs e) { " + user + " { LoginName = \"u\", UserType = UserTypeEnum." + kind + " };"
                    + " WebSession.StudentSchoolInfomationList = new System.Collections.Generic.List<StudentSchoolInfo> { new StudentSchoolInfo { UniversityCode = \"10999\" } };"
                    + " WebSession.CurrentUserType = UserTypeEnum." + kind + "; }</script>", cookies);
                string page = RequestScratch(content, cookies).Item2;
                // The teacher gets the master's mismatch message. Elh and Audit users see the
                // content page's own "inside".
                Assert.Contains(kind == "Teacher" ? "身份类型不符" : "inside", page);
            }
        }
    }
}
