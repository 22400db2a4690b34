using System.Collections.Generic;
using System.Linq;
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

        // The query strings that the site's links and redirects give the student centre's views: the
        // seeded course 1 and course 2841 that the student passed, course 1's bulletin 2841 and
        // learning data 2842, its offline homework 2841 with the student's record 2841, its online
        // homework 2801 with the key that StudentCourseExercise gives it (MD516 of "2801" and the
        // student's UserID 3); the thesis and open-course links carry rows of the Oracle database; the
        // course exemption gets what the course selection's redirect gives it (the seeded C001 of
        // teaching plan 1), the results' detail the course and the student's choice of it.
        // ErrorMessage.aspx shows the session's error table only after a page of the Oracle database
        // has set it, so it gets its message form.
        static readonly Dictionary<string, string> Queries = new Dictionary<string, string>
        {
            { "StudentCenter/ClassRoom.aspx", "CourseID=1" },
            { "StudentCenter/PassClassRoom.aspx", "CourseID=2841" },
            { "StudentCenter/CourseBulletin/ArticleList.ascx", "CourseID=1" },
            { "StudentCenter/CourseBulletin/ArticleForAllList.aspx", "CourseID=1" },
            { "StudentCenter/CourseBulletin/Bulletin.aspx", "SendObjectID=2841&CourseID=1" },
            { "StudentCenter/CourseBulletin/CommentList.aspx", "SendObjectID=2841&CourseID=1" },
            { "StudentCenter/CourseBulletin/LearningData.aspx", "SendObjectID=2842&CourseID=1" },
            { "StudentCenter/LearningData/LearningData.aspx", "SendObjectID=2842&CourseID=1" },
            { "StudentCenter/LearningData/LearningDataAllList.aspx", "CourseID=1&ArticleType=0" },
            { "StudentCenter/LearningData/LearningDataList.aspx", "CourseID=1" },
            { "StudentCenter/CourseWare/OpenCourseList.aspx", "CourseClassCode=01&CourseClassName=%E4%B8%93%E9%A2%98" },
            { "StudentCenter/CourseWare/OpenCourseWareList.aspx", "CourseID=1" },
            { "StudentCenter/CourseWare/enauth.aspx", "user_name=student&course_code=1&key=0123456789abcdef" },
            { "StudentCenter/p_learning/OpenCourseList.aspx", "CourseClassCode=01&CourseClassName=%E4%B8%93%E9%A2%98" },
            { "StudentCenter/p_learning/OpenCourseWareListPLearning.aspx", "CourseID=1&CourseClassName=%E4%B8%93%E9%A2%98" },
            { "StudentCenter/p_learning/CourseClassListByColumn.aspx", "ColumnCode=01" },
            { "StudentCenter/GraduateManage/ErrorMessage.aspx", "ERROR_MESSAGE=%E6%B2%A1%E6%9C%89%E6%95%B0%E6%8D%AE" },
            { "StudentCenter/Tip.aspx", "ERROR_MESSAGE=%E6%B2%A1%E6%9C%89%E6%95%B0%E6%8D%AE" },
            { "StudentCenter/OfflineHw/HwList.aspx", "CourseId=1" },
            { "StudentCenter/OfflineHw/HwDownload.aspx", "JobID=2841" },
            { "StudentCenter/OfflineHw/HwSubmit.aspx", "JobID=2841&StudentCode=109991001" },
            { "StudentCenter/OfflineHw/HwView.aspx", "StudentJobID=2841" },
            { "StudentCenter/OnLineJob/StudentCourseExerciseTest.aspx", "CourseID=1" },
            { "StudentCenter/OnLineJob/DoHomework.aspx", "CourseExerciseID=2801&key=68686b308746c7b9" },
            { "StudentCenter/OnLineJob/HomeworkHistoryList.aspx", "CourseExerciseID=2801&key=68686b308746c7b9" },
            { "StudentCenter/Notice/UniversityNotice.aspx", "MessageID=1" },
            { "StudentCenter/Notice/LcenterNotice.aspx", "MessageID=1" },
            { "StudentCenter/Survey/SurveyResult.aspx", "sn=109991001&testId=1&reportUrl=http://127.0.0.1/report.aspx?id=1$sn=109991001" },
            { "StudentCenter/Survey/SurveyJumper.aspx", "id=1" },
            { "StudentCenter/TeachingManage/StudentApplyAvoidCourse.aspx", "ApplyType=1&CourseID=1&UpbuildCourseID=1&TeachPlanID=1&UpbuildCourseName=%E8%AE%A1%E7%AE%97%E6%9C%BA%E5%BA%94%E7%94%A8%E5%9F%BA%E7%A1%80" },
            { "StudentCenter/TeachingManage/StudentApplyExamGradeCheckDetail.aspx", "From=1&StuCourseID=1&SubjectID=1&ExamBatchCode=2401&UpbuildCourseName=%E8%AE%A1%E7%AE%97%E6%9C%BA%E5%BA%94%E7%94%A8%E5%9F%BA%E7%A1%80&ShowExamGrade=45" },
            { "StudentCenter/TeachingQuery/StudentResultInfoA.aspx", "CourseID=1&StuCourseID=1" },
            { "StudentCenter/Assist/AddStudentOpinion.aspx", "assistid=1&assistapplyid=1" },
            { "StudentCenter/TeachingManage/StudentApplyPreferenceDetail.aspx", "PreferenceType=1&PreferenceTypeName=%E5%AD%A6%E5%88%86%E4%BC%98%E6%83%A0" },
            { "StudentCenter/Thesis/Download.aspx", "str=ThesisTutorialDatum/1/2/guide.doc&studentcode=109991001" },
            { "StudentCenter/Thesis/Message.aspx", "topicid=1&ren=student&state=reply&command=update&submit=true" },
            { "StudentCenter/Thesis/SubmitThesis.aspx", "writetacheid=1&writebatchid=1" },
            { "StudentCenter/Thesis/InstallComposeFlow.aspx", "writetacheid=1&writebatchid=1" },
            { "StudentCenter/Thesis/ThemeResourceAdd.aspx", "themeid=1" },
            { "StudentCenter/Thesis/ThemeTutorialdatum.aspx", "teacherid=2&themeid=1" },
            { "StudentCenter/Thesis/ThesisComment.aspx", "writebatchid=1&writetacheid=1&tachename=%E5%BC%80%E9%A2%98" },
        };

        [Fact]
        public void EveryStudentCentreView_OpensSignedInAsStudent()
        {
            List<string> views = SiteFixture.Views("StudentCenter");
            List<string> errors = site.ServerErrors(site.SignIn("student"), views, Queries);
            Assert.True(views.Count > 100, "only " + views.Count + " views");
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    }
}
