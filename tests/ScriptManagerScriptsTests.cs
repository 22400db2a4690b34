using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The scripts that pages and controls register through ScriptManager reach the page's answer,
    /// which Mono's ScriptManager gives only to a page that holds one.
    /// </summary>
    [Collection("Site")]
    public class ScriptManagerScriptsTests
    {
        readonly SiteFixture site;

        public ScriptManagerScriptsTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void Teacher_EditsHisChatPlan_WhoseSecondStepGivesItsTeacherBack_AndSavesIt()
        {
            // 修改 of his chat plan in the list of his menu's 答疑计划
            CookieContainer teacher = site.SignIn("teacher");
            string edit = Regex.Match(site.Page("ChatPlanSearch.aspx", teacher), "href=\"(TeacherCenter/Chat/Manage/CourseChatPlanEdit\\.aspx\\?ChatPlanID=2801)\"[^>]*>修改<").Groups[1].Value;
            string page = site.Page(edit, teacher);
            const string c = "CourseChatPlanEdit1$";
            page = site.Post(edit, teacher, page, c + "ddlChatType", "1", c + "ddlChatRoom", "28", c + "txtChatTitle", SiteFixture.Value(page, c + "txtChatTitle"),
                c + "txtChatDescription", "第一章的问题", c + "radioIsRecording", "0", c + "txtMinutes", SiteFixture.Value(page, c + "txtMinutes"),
                c + "txtMinBookingNum", SiteFixture.Value(page, c + "txtMinBookingNum"), c + "radioChatCycle", "0", c + "txtDate", SiteFixture.Value(page, c + "txtDate"),
                c + "txtChatSpan", SiteFixture.Value(page, c + "txtChatSpan"), c + "btnNext", "下一步");

            // the script of the second step gives the hidden field his ID, which the browser posts
            string teacherId = Regex.Match(page, "document\\.getElementById\\('txtMasterTeacherID'\\)\\.value='([^']*)';").Groups[1].Value;
            Assert.Equal("2", teacherId);
            Assert.Contains("alert('操作成功！');", site.Post(edit, teacher, page, c + "txtMasterTeacher", SiteFixture.Value(page, c + "txtMasterTeacher"),
                "txtMasterTeacherID", teacherId, c + "txtOtherTeachers", "", "txtOtherTeacherIDs", "", c + "txtEmail", "答疑通知", c + "txtSms", "答疑通知",
                c + "btnComplete", "完成"));
        }
    }
}
