/*
 * Checks through the running site that each teacher-centre view opens without a server error.
 * SiteFixture.Views lists the views under TeacherCenter, the Queries table supplies the query
 * string for each path that has one, and ServerErrors opens them with a signed-in cookie container
 * and returns one description per failure. The four AdminViews are taken out of the teacher's run
 * and opened in a run of their own as admin, with the same Queries table. A third test asks for a
 * student's points detail in a course the teacher does not teach, without following redirects, and
 * expects the refusal text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Every view of the teacher centre opens signed in as the account that it is for, with the
    /// query string that the site's links and redirects give it: the teacher's views as teacher;
    /// the online homework pages that only the roles 01 and 03 may manage as admin (a teacher of the
    /// role 01).
    /// </summary>
    [Collection("Site")]
    public class TeacherCenterPagesTests
    {
        /// <summary>
        /// The fixture of the "Site" collection, which gives the site's base URL, sign-in, page
        /// fetching and the error scan; the tests keep no other state.
        /// </summary>
        readonly SiteFixture site;

        /// <summary>
        /// xUnit passes in the collection's fixture.
        /// </summary>
        public TeacherCenterPagesTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// The name of the seeded online homework 2801, appended as-is to the ExerciseName
        /// parameter of the submitted and unsubmitted student views.
        /// </summary>
        const string Homework = "第一次在线作业";

        // The seeded course 1, bulletin 2841, offline homework 2841 with the student's record 2841,
        // online homework 2801 (exercise ...07, paper ...08) with the student's try ...21 waiting for
        // marking, chat 2801, the teacher's questionnaire 2821 on the course and the administrator's
        // 2861 on the students' home page, the rates batch 1, the report folders and reports; the
        // thesis links carry rows of the Oracle database.
        static readonly Dictionary<string, string> Queries = new Dictionary<string, string>
        {
            { "TeacherCenter/ArticlePublish/Article.aspx", "ArticleColumn=C01&ArticleID=2841" },
            { "TeacherCenter/ArticlePublish/ArticleDelete.aspx", "SentObjectID=2841&CourseID=1" },
            { "TeacherCenter/ArticlePublish/ArticlePublish.aspx", "ArticleID=2841&IsOpen=1&MainHead=%E6%9C%9F%E6%9C%AB%E8%80%83%E8%AF%95%E5%AE%89%E6%8E%92" },
            { "TeacherCenter/ArticlePublish/CourseArticle.aspx", "CourseID=1&ColumnCode=C01" },
            { "TeacherCenter/ArticlePublish/upload.aspx", "Filetype=FileAttachment" },
            { "TeacherCenter/Chat/Manage/CourseChatPlanAdd.aspx", "CourseID=1" },
            { "TeacherCenter/Chat/Manage/CourseChatPlanEdit.aspx", "ChatPlanID=2801" },
            { "TeacherCenter/ClassRoom.aspx", "CourseID=1" },
            { "TeacherCenter/Controls/CourseIndex.ascx", "CourseID=1" },
            { "TeacherCenter/Controls/CourseIndexRead.ascx", "CourseID=1" },
            { "TeacherCenter/Controls/Inquirylist.ascx", "CourseID=1" },
            { "TeacherCenter/CourseWare/CourseWareList.ascx", "CourseID=1" },
            { "TeacherCenter/Exercise/CourseExerciseSubmittedStudent.aspx", "CourseExerciseId=2801&ExerciseName=" + Homework },
            { "TeacherCenter/Exercise/CourseExerciseUnsubmitStudent.aspx", "CourseId=1&ExerciseId=e2800000-0000-4000-8000-000000000007&ExerciseName=" + Homework },
            { "TeacherCenter/Exercise/CourseStatAnalyse.aspx", "CourseID=1&CourseExerciseID=2801" },
            { "TeacherCenter/Exercise/HomeWorkSubmittedStudent.aspx", "LCenterCode=1099901&CourseId=1&ExerciseId=e2800000-0000-4000-8000-000000000007" },
            { "TeacherCenter/Exercise/OnLine/JobScoreDetail.aspx", "stu=109991001&Course=2801" },
            { "TeacherCenter/Exercise/OnlineJobScoreAnalyse.aspx", "CourseExerciseId=2801" },
            { "TeacherCenter/Inquiry/Resources/R2_Inquirys.aspx", "CourseID=1" },
            { "TeacherCenter/Inquiry/Tb_e_Query/add.aspx", "ResourceType=R2&ResourceCode=1&ReturnUrl=isclose" },
            { "TeacherCenter/Inquiry/Tb_e_Query/Detail.aspx", "url=isclose" },
            { "TeacherCenter/Inquiry/Tb_r_QueryPublishObject/Dispatcher.aspx", "ResourceType=R2&QueryID=2821&Op=view&RetType=1" },
            { "TeacherCenter/Inquiry/Tb_r_QueryPublishObject/Controlers/R2.aspx", "ResourceType=R2&QueryID=2821&Op=view&RetType=1" },
            { "TeacherCenter/Inquiry/Tb_r_QueryPublishObject/Controlers/R2_searchresult.aspx", "QueryID=2821&ResourceType=R2&ResourceCode=1" },
            { "TeacherCenter/LMSReports/Admin/ReportAddForUserRole.aspx", "RoleID=02" },
            { "TeacherCenter/LMSReports/Admin/ReportListByID.aspx", "RootID=5a7c0b1e-0001-4000-8000-000000000001" },
            { "TeacherCenter/LMSReports/Admin/Reportbanner.aspx", "ReportPath=%2FLMS%2FCourseClick" },
            { "TeacherCenter/LMSReports/EditReportInfo.aspx", "SourceID=5a7c0b1e-0101-4000-8000-000000000101" },
            { "TeacherCenter/LMSReports/ReportFlorderInfo.aspx", "RootID=5a7c0b1e-0001-4000-8000-000000000001" },
            { "TeacherCenter/OfflineHw/Detail.aspx", "Op=view&JobID=2841" },
            { "TeacherCenter/OfflineHw/HwChooseExamBatch.aspx", "JobID=2841" },
            { "TeacherCenter/OfflineHw/HwList.aspx", "CourseId=1" },
            { "TeacherCenter/OfflineHw/Mark.aspx", "JobID=2841" },
            { "TeacherCenter/OfflineHw/MarkDetail.aspx", "StudentJobID=2841&Speciality=0" },
            { "TeacherCenter/OfflineHw/MarkDetailView.aspx", "StudentJobID=2841" },
            { "TeacherCenter/OfflineHw/Notify.aspx", "JobID=2841" },
            { "TeacherCenter/OfflineJob/HwChooseBatch.aspx", "JobID=2841" },
            { "TeacherCenter/OfflineJob/HwCourseChoose.aspx", "JobID=2841" },
            { "TeacherCenter/OnLineJob/BatchCourseExercise/ChooseBatch.aspx", "CourseExerciseID=2801" },
            { "TeacherCenter/OnLineJob/BatchCourseExercise/ChooseExamBatch.aspx", "CourseExerciseID=2801" },
            { "TeacherCenter/OnLineJob/Controls/ExerciseInfo.ascx", "ExerciseID=e2800000-0000-4000-8000-000000000007" },
            { "TeacherCenter/OnLineJob/CourseExercise/CourseExerciseList.aspx", "CourseID=1" },
            { "TeacherCenter/OnLineJob/CourseExercise/CourseExerciseEdit.aspx", "CourseExerciseID=2801" },
            { "TeacherCenter/OnLineJob/CourseExercise/CourseExerciseEditManage.aspx", "CourseExerciseID=2801" },
            { "TeacherCenter/OnLineJob/CourseExercise/CourseExerciseInfoDelete.aspx", "CourseExerciseID=2801" },
            { "TeacherCenter/OnLineJob/CourseExercise/CourseExerciseInfoDeleteManage.aspx", "CourseExerciseID=2801" },
            { "TeacherCenter/OnLineJob/CourseExercise/CourseExerciseInfoView.aspx", "CourseExerciseID=2801" },
            { "TeacherCenter/OnLineJob/Exercise/ExerciseCourseChoose.aspx", "ExerciseID=e2800000-0000-4000-8000-000000000007" },
            { "TeacherCenter/OnLineJob/Exercise/ExerciseInfoAdd.aspx", "CourseID=1" },
            { "TeacherCenter/OnLineJob/Exercise/ExerciseInfoEdit.aspx", "ExerciseID=e2800000-0000-4000-8000-000000000007" },
            { "TeacherCenter/OnLineJob/Exercise/ExerciseInfoEditManage.aspx", "ExerciseID=e2800000-0000-4000-8000-000000000007" },
            { "TeacherCenter/OnLineJob/Exercise/ExerciseInfoView.aspx", "ExerciseID=e2800000-0000-4000-8000-000000000007" },
            { "TeacherCenter/OnLineJob/Exercise/ExerciseList.aspx", "CourseID=1" },
            { "TeacherCenter/OnLineJob/ExerciseInfoDelete.aspx", "ExerciseID=e2800000-0000-4000-8000-000000000007" },
            { "TeacherCenter/OnLineJob/StudentHomeWork/Default.aspx", "CourseExerciseID=2801" },
            { "TeacherCenter/OnLineJob/StudentHomeWork/MarkExercise.aspx", "HomeworkID=e2800000-0000-4000-8000-000000000021" },
            { "TeacherCenter/OnLineJob/StudentHomeWork/StudentList.aspx", "CourseExerciseID=2801" },
            { "TeacherCenter/OnLineJob/TestPaper/TestPaperList.aspx", "ExerciseID=e2800000-0000-4000-8000-000000000007" },
            { "TeacherCenter/OnLineJob/TestPaper/TestPaperPreview.aspx", "TestPaperID=e2800000-0000-4000-8000-000000000008" },
            { "TeacherCenter/Pts/Controls/CourseList.ascx", "BatchId=1" },
            { "TeacherCenter/Pts/Controls/PtsSet.ascx", "BatchID=1&CourseID=1" },
            { "TeacherCenter/Pts/RateView.aspx", "BatchID=1" },
            { "TeacherCenter/StudentExam/StudentBookingInfo.aspx", "BatchID=1" },
            { "TeacherCenter/StudentExam/StudentExamInfo.aspx", "BatchID=1" },
            { "TeacherCenter/StudentInfo/StudentInfo.aspx", "OpenStudentCardNo=110101199001011234" },
            { "TeacherCenter/TeacherQuery/Bulletin/Bulletin.aspx", "SendObjectID=2841" },
            { "TeacherCenter/TeacherQuery/Bulletin/BulletinCyriFen.aspx", "ArticleID=2841" },
            { "TeacherCenter/TeacherQuery/Bulletin/CommentList.aspx", "SendObjectID=2841" },
            { "TeacherCenter/TeacherQuery/Bulletin/ReadUserInfoList.aspx", "SendObjectID=2841" },
            { "TeacherCenter/TeacherQuery/Bulletin/infoFeedBack.aspx", "SendObjectID=2841" },
            { "TeacherCenter/TeacherQuery/CourseInfo/SlaveCourseInfo.aspx", "CourseID=1" },
            { "TeacherCenter/Thesis/AuditCustomTheme.aspx", "writebatchid=1&studentcode=109991001&realname=x&themename=x&themeid=1&writetacheid=1&UniversityCode=10999" },
            { "TeacherCenter/Thesis/Message.aspx", "topicid=1&ren=teacher&state=reply&command=update&submit=true" },
            { "TeacherCenter/Thesis/ThesisCoachView.aspx", "writebatchid=1&writetacheid=1&studentcode=109991001" },
            { "TeacherCenter/Thesis/ThesisTacheGrade.aspx", "writebatchid=1&writetacheid=1&themeid=1&universitycode=10999" },
            { "TeacherCenter/Thesis/ThesisTacheGradeAdd.aspx", "writebatchid=1&writetacheid=1&themeid=1&studentcode=109991001&UniversityCode=10999&bname=x" },
            { "TeacherCenter/Thesis/downstudent.aspx", "writebatchid=1&themeid=1&lcentercode=1099901&teacherid=2&levelid=*&specialityid=1&realname=&l_sFileName=students" },
            { "TeacherCenter/Thesis/index.aspx", "id=4&writebatchid=1" },
            { "TeacherCenter/behavior/StudentCoursePointsDetail.aspx", "CourseID=1&StudentCode=109991001&PointsRuleID=1" },
        };

        // the online homework pages of the roles 01 and 03
        static readonly string[] AdminViews =
        {
            "TeacherCenter/OnLineJob/CourseExercise/CourseExerciseEdit.aspx", "TeacherCenter/OnLineJob/CourseExercise/CourseExerciseInfoDelete.aspx",
            "TeacherCenter/OnLineJob/Exercise/ExerciseInfoEdit.aspx", "TeacherCenter/OnLineJob/ExerciseInfoDelete.aspx"
        };

        /// <summary>
        /// The teacher's run covers every discovered view except those only roles 01 and 03 may
        /// manage, which would otherwise show up as failures here.
        /// </summary>
        [Fact]
        public void EveryTeacherCentreView_OpensSignedInAsTeacher()
        {
            // LINQ Except works as a set difference, so a view listed twice by Views is kept only
            // once in the list.
            List<string> views = SiteFixture.Views("TeacherCenter").Except(AdminViews).ToList();
            // A fresh sign-in gives a cookie container of the teacher's own; each view found in
            // Queries is opened with that entry's query string.
            List<string> errors = site.ServerErrors(site.SignIn("teacher"), views, Queries);
            // Guards against the discovery coming back nearly empty: with 100 views or fewer, an
            // empty error list would prove little, so the count is put in the message.
            Assert.True(views.Count > 100, "only " + views.Count + " views");
            // Joining all errors with line breaks makes one failing run report every broken view
            // at once, not only the first.
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        /// <summary>
        /// Every path in AdminViews has an entry in Queries, so each of the four opens with the
        /// seeded homework's IDs just as the other views do.
        /// </summary>
        [Fact]
        public void TheAdministratorsTeacherCentreViews_OpenSignedInAsAdmin()
        {
            // Signed in as admin, whose role 01 lets these pages open instead of refusing the
            // user.
            List<string> errors = site.ServerErrors(site.SignIn("admin"), AdminViews, Queries);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        // the points detail of the student in his course 2841, which the teacher does not teach
        [Fact]
        public void StudentCoursePointsDetail_RefusesACourseThatTheTeacherDoesNotTeach()
        {
            // GetNoRedirect reads the answer as the server sends it, so the refusal text is
            // checked on the page itself and not on wherever a redirect might lead; the using
            // block disposes the response once its text is read, and the expected message names
            // course 2841 to show the refusal is for the course asked.
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl
                + "TeacherCenter/behavior/StudentCoursePointsDetail.aspx?CourseID=2841&StudentCode=109991001&PointsRuleID=1", site.SignIn("teacher")))
                Assert.Contains("您没有管理课程 2841 的权限", SiteFixture.Text(answer));
        }
    }
}
