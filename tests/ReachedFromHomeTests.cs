/*
 * Crawls the site as each of three roles, breadth first from where the sign-in lands. It checks
 * that each entry page on a fixed per-role list is reached and opens without a 404 or 5xx answer.
 * Links pulls addresses from a page's markup, and Open fetches one address while following
 * redirects that stay on the same host. Reach walks the links level by level to a depth and
 * records an error or null per path, and Missed compares that record with the expected entries.
 * Misses of all three roles are gathered before the one assertion, so a failure lists them all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Every job is reached from the home page: teacher, student and the administrator sign in and
    /// follow only the links that the pages show (the frames, the menus' and the tool bars' links,
    /// the addresses in their scripts) from the page that the sign-in sends them to; the entry pages
    /// of their centre's areas are among the pages reached, and each opens with no server error.
    /// </summary>
    [Collection("Site")]
    public class ReachedFromHomeTests
    {
        /// <summary>
        /// Supplies the base URL and the sign-in helpers of the one shared site.
        /// </summary>
        readonly SiteFixture site;

        public ReachedFromHomeTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// The prefixes keep the entry lists short; each entry is an absolute path because it is
        /// looked up as a Uri.AbsolutePath key of the crawl, with ordinal comparison, so case must
        /// match exactly.
        /// </summary>
        const string T = "/TeacherCenter/";

        /// <summary>
        /// Pages a teacher must reach; those outside /TeacherCenter/ are written in full.
        /// </summary>
        static readonly string[] TeacherEntries =
        {
            T + "ClassRoom.aspx", T + "StudentInfo/StudentList.aspx", T + "TeacherQuery/CourseInfo/CourseInfo.aspx",
            T + "ArticlePublish/ArticleList.aspx", T + "ArticlePublish/LearningData.aspx", T + "ArticlePublish/ModifyDeadline.aspx",
            T + "OnLineJob/Exercise/ExerciseList.aspx", T + "OnLineJob/CourseExercise/CourseExerciseChangeState.aspx", T + "OfflineHw/HwChangeState.aspx",
            "/SOLRARIXExercise/Teacher/Default.aspx", T + "Chat/ChatBooking.aspx", "/ChatPlanSearch.aspx", T + "Inquiry/Tb_e_Query/Index.aspx",
            T + "Inquiry/Resources/R2.aspx", "/WebsiteMessage/TeacherwebSiteMessageList.aspx", T + "LMSReports/Default.aspx",
            T + "StudentExam/ExamBatchList.aspx", T + "Thesis/index.aspx", T + "Teacherinfo/TeacherInfoEdit.aspx",
            T + "TeacherQuery/Bulletin/infoStatic.aspx", T + "TeacherQuery/Bulletin/InfoStaticCyriFen.aspx", T + "TeacherQuery/TrainingState/TrainingState.aspx",
            T + "Exercise/CourseStat.aspx", T + "Exercise/OnLineJobScore.aspx", T + "Exercise/StudentHomework.aspx", T + "Exercise/StudentHomeworkByLCenter.aspx",
            T + "Exercise/TeacherMarkList.aspx", T + "Exercise/OnLine/JobScore.aspx", T + "behavior/StudentCourseStat.aspx", T + "behavior/StudentBBS.aspx",
            T + "behavior/StudentBBSDetail.aspx", T + "behavior/StudentCoursePoints.aspx", T + "behavior/TeacherCourseStat.aspx",
            T + "behavior/TeacherClassRoom.aspx", T + "behavior/TeacherUnReplyTopics.aspx", T + "behavior/UniversityCourse.aspx",
            T + "behavior/UniversityCourseClickNum.aspx", "/Calendar/CalendarIndex.aspx"
        };

        const string S = "/StudentCenter/";

        static readonly string[] StudentEntries =
        {
            S + "ClassRoom.aspx", S + "PassClassRoom.aspx", S + "Behavior/Mall/MyPoints.aspx", S + "StudentInfo/StudentBehavior.aspx",
            S + "Chat/IUniversityChat.aspx", S + "TeachingQuery/StudentTextBookInfo.aspx", S + "TeachingQuery/StudentSelectCourseInfo.aspx",
            S + "TeachingQuery/StudentRecruitInfo.aspx", S + "TeachingManage/StudentAcademicYearReg.aspx", S + "TeachingManage/StudentSelectCourseList.aspx",
            S + "TeachingManage/StudentApplyPreference.aspx", S + "TeachingManage/StudentApplyStudyStatusChange.aspx",
            S + "GraduateManage/StudentApplyGraduate.aspx", S + "UnitExamExemption/UnitExamExemptionApply.aspx", S + "Thesis/index.aspx",
            "/Calendar/CalendarIndex.aspx"
        };

        const string A = "/Admin/";

        /// <summary>
        /// Besides the /Admin/ pages, this list holds report pages under the teacher centre prefix
        /// that the administrator must also reach.
        /// </summary>
        static readonly string[] AdministratorEntries =
        {
            A + "Role/Default.aspx", A + "User/View.aspx", A + "Site/Template/default.aspx", A + "Personalization/Default.aspx",
            A + "Role/FunctionGroup/Default.aspx", A + "Role/Catalog/Default.aspx", A + "Role/Environment/Default.aspx", A + "Site/Environment/default.aspx",
            A + "Site/EnvironmentType/default.aspx", A + "Site/FunctionType/default.aspx", A + "Site/Config/Paths/default.aspx",
            A + "Site/Config/Controltype/default.aspx", A + "Site/Config/Controltype/policy/default.aspx", A + "Site/Config/Usercontrol/default.aspx",
            A + "Site/Personalization/Default.aspx", A + "Site/Style/default.aspx", A + "CacheManager/Default.aspx", A + "Log/ViewBusinessLog.aspx",
            A + "Log/ViewFunctionType.aspx", A + "Log/ViewOperationType.aspx", A + "Log/OperationTypeManage.aspx", A + "ViewError.aspx",
            A + "BaseServiceTest/EmailTest.aspx", A + "CMS/Catalog/default.aspx", A + "CMS/CatalogType/default.aspx", A + "CMS/CreateManager.aspx",
            A + "CMS/AuditorPostList.aspx", A + "CMS/PublisherPostlist.aspx", A + "ResourceManage/DirManage.aspx", A + "ResourceManage/Reference.aspx",
            A + "ResourceManage/Upload.aspx", A + "Dictionray/ExResourceFormat.aspx", A + "Dictionray/ExResourceFrom.aspx", A + "Dictionray/ExResourceType.aspx",
            A + "Chat/Default.aspx", "/Tb/b/ChatType/Default.aspx", "/Tb/b/TitleType/Default.aspx", A + "Inquiry/Default.aspx",
            A + "Inquiry/QueryArea/R1_List.aspx", A + "Inquiry/QueryArea/R4_List.aspx", A + "Inquiry/Resources/Rx.aspx", A + "Message/CourseEvaluationAudit.aspx",
            T + "LMSReports/Admin/ReportRootList.aspx", T + "LMSReports/Admin/ReportList.aspx", A + "Interactive/Group/Group.aspx",
            A + "Interactive/Group/GroupChat.aspx", A + "Interactive/GroupType/Default.aspx", A + "Interactive/InteractiveTemplate/Default.aspx",
            A + "Interactive/Message/Default.aspx", A + "Interactive/MicroBlog/Default.aspx", A + "Interactive/Notice/Default.aspx",
            A + "MallManage/Mall_e_PointItem.aspx", A + "MallManage/Mall_e_PointUnit.aspx", A + "MallManage/Mall_r_PointsRuleDetail.aspx",
            A + "CoursewareManager/Search/CoursewareSearch.aspx", A + "CoursewareManager/Search/CoursewareSearchByCourse.aspx",
            A + "CoursewareManager/Search/DisagreeRelationSearch.aspx", A + "CoursewareManager/Search/NoRelationSearch.aspx",
            A + "CoursewareManager/Statistic/StudentClick.aspx", A + "CoursewareManager/Scorm/Default.aspx", A + "CoursewareManager/VideoAds/SetDefaultAds.aspx",
            A + "CoursewareManager/Dictionary/CwBrowser.aspx", A + "CoursewareManager/Dictionary/CwUserLevel.aspx",
            A + "StaDataExport/BackgroundDataExport.aspx", A + "StaDataExport/DataExport.aspx", A + "StaDataExport/OfflineJobSubmit.aspx",
            A + "StaDataExport/OnlineJobSubmit.aspx", A + "Message/MessageCheck.aspx", A + "Evaluation/Search/SearchPlate.aspx"
        };

        // the links that a page shows: its anchors' and frames' addresses and the quoted addresses of
        // pages in its scripts and event attributes
        static IEnumerable<string> Links(string page)
        {
            // Each match fills exactly one of three groups: an a or area href whose value does not
            // start with # (so in-page anchors are skipped), a frame or iframe src, or any quoted
            // string ending in .aspx with an optional query. For example,
            // onclick="open('Edit.aspx?id=3')" yields Edit.aspx?id=3 through the third group.
            foreach (Match link in Regex.Matches(page, "<(?:a|area)\\b[^>]*?\\shref=[\"']([^\"'#][^\"']*)[\"']|<i?frame\\b[^>]*?\\ssrc=[\"']([^\"']+)[\"']|[\"']([^\"'<>\\s]+\\.aspx(?:\\?[^\"'<>\\s]*)?)[\"']"))
            {
                // Groups that did not take part are empty strings, so joining all three gives the
                // one captured address; HtmlDecode turns &amp; in a query back into &.
                string address = WebUtility.HtmlDecode(link.Groups[1].Value + link.Groups[2].Value + link.Groups[3].Value);
                // Script and mail pseudo-links are dropped here; other links that are not site
                // pages are filtered in Reach.
                if (!address.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase) && !address.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
                    yield return address;
            }
        }

        // the answer of a page of the site as a browser gets it (redirects within the site followed), its
        // address, and its server error ("404", "500 ..." with the exception's message), or null
        string Open(Uri address, CookieContainer cookies, out Uri landed, out string error)
        {
            // The loop ends only by returning; hop stops new redirects after five have been
            // followed, and then the redirect answer itself is returned as the landing page.
            for (int hop = 0; ; hop++)
                using (HttpWebResponse answer = SiteFixture.GetNoRedirect(address.ToString(), cookies))
                {
                    string text = SiteFixture.Text(answer);
                    int status = (int)answer.StatusCode;
                    // The Location header is resolved against the current address, so a relative
                    // redirect works.
                    Uri next = status >= 300 && status < 400 && hop < 5 ? new Uri(address, answer.Headers["Location"]) : null;
                    // a redirect within the site is followed; one to a partner's site ends there
                    if (next != null && next.Authority == address.Authority)
                    {
                        address = next;
                        continue;
                    }
                    landed = address;
                    // Only 404 and 5xx count as errors; the text after the status comes from the
                    // exceptionMessage heading of the error page, or is empty if the page has
                    // none.
                    error = status == 404 || status >= 500
                        ? status + " " + Regex.Match(text, "<h2 class=\"exceptionMessage\">([^<]*)").Groups[1].Value : null;
                    return text;
                }
        }

        // the paths of the pages reached from the home page by following links to the depth, and the
        // server errors of those opened; the links that sign out or leave for a partner are not followed
        Dictionary<string, string> Reach(Uri home, CookieContainer cookies, int depth)
        {
            // Maps each path to its error or to null; ordinal comparison keeps paths that differ
            // only in case apart.
            var reached = new Dictionary<string, string>(StringComparer.Ordinal);
            // Holds the PathAndQuery of every queued target so each address with its query is
            // opened once; the home address is not added, so a link back to it is queued once
            // more.
            var seen = new HashSet<string>();
            var level = new List<Uri> { home };
            // Level 0 is the start page; with depth 2, pages two links away are opened, and links
            // on the last level are not followed.
            for (int step = 0; step <= depth && level.Count > 0; step++)
            {
                var next = new List<Uri>();
                foreach (Uri address in level)
                {
                    Uri landed;
                    string error, page = Open(address, cookies, out landed, out error);
                    // Both the requested path and the path landed on after redirects are recorded,
                    // so an entry reached only through a redirect still counts.
                    foreach (string path in new[] { address.AbsolutePath, landed.AbsolutePath })
                        if (!reached.ContainsKey(path) || error == null)
                            reached[path] = error;
                    // Error pages and the last level are not searched for links.
                    if (step == depth || error != null)
                        continue;
                    foreach (string link in Links(page))
                    {
                        Uri target;
                        // A target must resolve against the landed address, stay on the start
                        // page's host and port, and be an .aspx page, and its path must not hold
                        // the listed words such as Logout or Delete. seen.Add comes last, so only
                        // accepted targets are marked as seen.
                        if (!Uri.TryCreate(landed, link, out target) || target.Authority != home.Authority || !target.AbsolutePath.EndsWith(".aspx", StringComparison.OrdinalIgnoreCase)
                            || Regex.IsMatch(target.AbsolutePath, "Login|Logout|Jump|Exit|Delete|Designer", RegexOptions.IgnoreCase) || !seen.Add(target.PathAndQuery))
                            continue;
                        next.Add(target);
                    }
                }
                level = next;
            }
            return reached;
        }

        /// <summary>
        /// Yields one line for each expected entry that was never reached or was reached with an
        /// error, in the order of the list.
        /// </summary>
        static IEnumerable<string> Missed(Dictionary<string, string> reached, string[] entries)
        {
            foreach (string entry in entries)
            {
                string error;
                if (!reached.TryGetValue(entry, out error))
                    yield return entry + ": not reached";
                else if (error != null)
                    yield return entry + ": " + error;
            }
        }

        [Fact]
        public void EntryPagesOfTheCentresAreas_AreReachedFromTheHomePage_AndOpen()
        {
            // Each role signs in with its own cookie container, so the three sessions stay apart.
            var missed = new List<string>();

            var teacher = new CookieContainer();
            var root = new Uri(site.BaseUrl);
            // The sign-in answer moves the browser on through a script that sets
            // window.top.location; that quoted address, resolved against the site root, is where
            // the crawl starts, and if it is not found the empty address makes the crawl start at
            // the root.
            string home = Regex.Match(site.SignIn(teacher, "teacher", "123456"), "window.top.location = '([^']*)'").Groups[1].Value;
            missed.AddRange(Missed(Reach(new Uri(root, home), teacher, 2), TeacherEntries).Select(m => "teacher " + m));

            var student = new CookieContainer();
            home = Regex.Match(site.SignIn(student, "student", "123456"), "window.top.location = '([^']*)'").Groups[1].Value;
            missed.AddRange(Missed(Reach(new Uri(root, home), student, 2), StudentEntries).Select(m => "student " + m));

            // the administration's sign-in sends the administrator to its index, which frames his menu
            CookieContainer administrator = site.SignInAdministrator();
            // From the index, depth 2 opens the framed menu and then the pages its links name.
            missed.AddRange(Missed(Reach(new Uri(root, "Admin/index.aspx"), administrator, 2), AdministratorEntries).Select(m => "admin " + m));

            // Every miss was gathered first, so one failure shows all of them.
            Assert.Empty(missed);
        }
    }
}
