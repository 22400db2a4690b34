using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Web;
using System.Web.Configuration;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.Controls.OfflineHw;
using TALRENIX.LMS.DataAccess;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The logic of the folders ArticlePublish to Mall, with no database behind it.
    /// </summary>
    public class LogicArticleToMallTests
    {
        [Fact]
        public void CachesServeTheSecondCallWithoutTheDatabaseAndLogsAreWrittenFirst()
        {
            // The run changes the connection strings and the cache of its AppDomain, so it has one of
            // its own.
            AppDomain domain = AppDomain.CreateDomain("LogicArticleToMall", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var run = (CacheRun)domain.CreateInstanceAndUnwrap(typeof(CacheRun).Assembly.FullName, typeof(CacheRun).FullName);
                Assert.Equal(new[] { "course", "courseware", "article", "inquiry 1 kept", "log True False", "log first" }, run.Steps());
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public class CacheRun : MarshalByRefObject
        {
            public string[] Steps()
            {
                // what a first call put into the cache (Web.config turns each cache on)
                var course = new Tb_e_Course();
                var courseware = new Rs_e_Courseware();
                var articles = new DataTable();
                var inquiries = new List<Tb_e_Query> { new Tb_e_Query() };
                HttpRuntime.Cache.Insert("Course_7", course);
                HttpRuntime.Cache.Insert("CourseWare_7", courseware);
                HttpRuntime.Cache.Insert("Article_7_C01", articles);
                HttpRuntime.Cache.Insert("Inquiry_R2_15", inquiries);
                HttpRuntime.Cache.Insert("LmsUserRequestLog_Urls", new List<string> { "/Course/" });

                // no server answers at 127.0.0.1: any call that reached the database would throw
                var steps = new List<string>();
                steps.Add(ReferenceEquals(course, new Tb_e_CourseLogic().GetById(7)) ? "course" : "db");
                steps.Add(ReferenceEquals(courseware, new Rs_e_CoursewareLogic().GetById(7)) ? "courseware" : "db");
                steps.Add(ReferenceEquals(articles, new ArticleLogic().GetArticleByCourseID(7, "C01", 5)) ? "article" : "db");
                List<Tb_e_Query> listed = new Tb_r_QueryPublishObjectLogic().GetQueryListByResource("R2", "15", false);
                steps.Add("inquiry " + listed.Count + (ReferenceEquals(inquiries, HttpRuntime.Cache.Get("Inquiry_R2_15")) ? " kept" : " lost"));
                // a request is logged when an enabled address stands anywhere in it, in any case
                steps.Add("log " + LmsUserRequestLogLogic.RequestNeedLog("/lms/course/View.aspx") + " " + LmsUserRequestLogLogic.RequestNeedLog("/lms/Default.aspx"));

                // a deadline change writes its business log before the articles are updated: with a
                // log database that cannot even be opened, the update is never tried
                ConnectionString.LoggingWrite = "Log Store=none";
                try
                {
                    new ArticleLogic().ModDeadLine("1,2", DateTime.Today, "admin", "公告 1,2");
                    steps.Add("no error");
                }
                catch (ArgumentException)
                {
                    steps.Add("log first");
                }
                catch (Exception)
                {
                    steps.Add("update first");
                }
                return steps.ToArray();
            }
        }

        [Fact]
        public void InputThatBreaksTheRulesIsRefusedBeforeTheDatabase()
        {
            var evaluation = new Course_r_EvaluationLogic();
            Assert.Equal("无效的课程评分！", Assert.Throws<Exception>(() => evaluation.Add(1, 2, 6)).Message);
            Assert.Equal("输入的字符串格式错误！", Assert.Throws<Exception>(() => evaluation.UserEvaluated(1, "3,x")).Message);
            Assert.Equal("数据格式不正确", Assert.Throws<Exception>(() => new Rs_e_QuestionLogic().GetCourseWareQuestionList("4", "single,5")).Message);
        }

        [Fact]
        public void OfflineHomeworkDropDownsOfferEachQueryType()
        {
            var submit = new DropDownListDownloadSubmitQueryType();
            Assert.Equal(new[] { "All", "NotDownloaded", "NotSubmitted", "Submitted" }, Values(submit.Items));
            Assert.Equal("已下载未提交", submit.Items[2].Text);
            var mark = new DropDownListDownloadSubmitMarkQueryType();
            Assert.Equal(new[] { "All", "NotDownloaded", "NotSubmitted", "NotMarked", "Marked" }, Values(mark.Items));
            Assert.Equal("已评分", mark.Items[4].Text);
        }

        static string[] Values(System.Web.UI.WebControls.ListItemCollection items)
        {
            var values = new string[items.Count];
            for (int i = 0; i < items.Count; i++) values[i] = items[i].Value;
            return values;
        }
    }
}
