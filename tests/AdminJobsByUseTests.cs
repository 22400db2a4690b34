/*
 * Drives the administration pages over HTTP as a signed-in administrator. Each test fetches a
 * page, uses regular expressions to pull control names, postback arguments or option values out of
 * its HTML, and posts them back with the field pairs it changes. All tests share one SiteFixture
 * through the "Site" collection, so anything they add stays in the site for later tests: the chat
 * plan and the dictionary rows are never removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Jobs of the administration as a person does them, signed in at Admin/login.aspx:
    /// a role's function taken away, the cache data cleared, the chat plans searched by type, the
    /// mail test to an address that can't be sent to, a report folder and a report saved, a dictionary's row chosen.
    /// </summary>
    [Collection("Site")]
    public class AdminJobsByUseTests
    {
        readonly SiteFixture site;

        public AdminJobsByUseTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void RoleFunction_UntickedAndSaved_IsTakenFromTheRole()
        {
            CookieContainer admin = site.SignInAdministrator();
            const string roles = "Admin/Role/FunctionGroup/Default.aspx?roleid=2";
            string tree = site.Page(roles, admin);
            // A failed Regex match gives an empty group value, so the NotEqual check below fails
            // the test when no checked box carries this link text.
            string box = Regex.Match(tree, "<input name=\"(lsMember_cs_[0-9_]+)\" type=\"checkbox\" checked=\"checked\" /><a[^>]*>修改密码</a>").Groups[1].Value;
            Assert.NotEqual("", box);
            // A browser sends only ticked checkboxes, so the post repeats every other checked box
            // as "on" and leaves this one out, which unticks it. With three boxes checked, for
            // example, the form holds btnSave and the other two.
            var fields = new List<string> { "btnSave", "保存" };
            foreach (Match had in Regex.Matches(tree, "<input name=\"(lsMember_cs_[0-9_]+)\" type=\"checkbox\" checked=\"checked\""))
                if (had.Groups[1].Value != box) fields.AddRange(new[] { had.Groups[1].Value, "on" });
            Assert.Contains("保存完成！", site.Post(roles, admin, tree, fields.ToArray()));
            // After reloading, the same link must follow a box that has no checked attribute.
            Assert.Matches("<input name=\"lsMember_cs_[0-9_]+\" type=\"checkbox\" /><a[^>]*>修改密码</a>", site.Page(roles, admin));
        }

        [Fact]
        public void CacheItems_TheTickedKeyOfTheChosenItem_IsCleared()
        {
            // a student's sign-in caches the environments
            site.SignIn("student");
            CookieContainer admin = site.SignInAdministrator();
            const string url = "Admin/CacheManager/CacheItems.aspx";
            string page = site.Page(url, admin);
            // This is the postback argument of the tree node named Personalization_Environment.
            // Posting it with __EVENTTARGET lsManager has the same effect as clicking the node,
            // which lists that item's keys.
            string node = Regex.Match(page, "__doPostBack\\(&#39;lsManager&#39;,&#39;([^&]+)&#39;\\)\"[^>]*>Personalization_Environment<").Groups[1].Value;
            string listed = site.Post(url, admin, page, "__EVENTTARGET", "lsManager", "__EVENTARGUMENT", node);
            Assert.Contains("<td>Personalization_Environment</td>", listed);

            // Ticks gvRoles$ctl02, the grid's first data row under GridView's numbering, where
            // ctl01 is the header row.
            string cleared = site.Post(url, admin, listed, "gvRoles$ctl02$chkSelect", "on", "btnDelete", "清除所选缓存");
            Assert.Contains("保存完成！", cleared);
            Assert.DoesNotContain("<td>Personalization_Environment</td>", cleared);
        }

        [Fact]
        public void ChatPlans_SearchedByType_ListThePlanOfThatType()
        {
            CookieContainer admin = site.SignInAdministrator();
            string title = SiteFixture.Unique("类型答疑");
            // Finds the value of the option with this text in the named select list, whether or
            // not that option is already selected. Singleline lets .*? run across the line breaks
            // between the select tag and the option.
            Func<string, string, string> type = (html, list) => Regex.Match(html, "<select name=\"" + Regex.Escape(list)
                + "\".*?<option (?:selected=\"selected\" )?value=\"([^\"]*)\">文字答疑</option>", RegexOptions.Singleline).Groups[1].Value;
            const string add = "Admin/Chat/ChatPlanAdd.aspx";
            string step1 = site.Page(add, admin);
            // This is the wizard's first step. The plan starts at 2031-05-01 10:00, which falls
            // inside the search window posted at the end of the test.
            string step2 = site.Post(add, admin, step1, "CourseChatPlanEdit1$ddlChatType", type(step1, "CourseChatPlanEdit1$ddlChatType"),
                "CourseChatPlanEdit1$ddlChatRoom", "01", "CourseChatPlanEdit1$txtChatTitle", title, "CourseChatPlanEdit1$txtChatDescription", "复习",
                "CourseChatPlanEdit1$radioIsRecording", "0", "CourseChatPlanEdit1$txtMinutes", "0", "CourseChatPlanEdit1$txtMinBookingNum", "1",
                "CourseChatPlanEdit1$radioChatCycle", "0", "CourseChatPlanEdit1$txtDate", "2031-05-01 10:00", "CourseChatPlanEdit1$txtChatSpan", "60",
                "CourseChatPlanEdit1$btnNext", "下一步");
            // The second step completes the plan. Its answer must link to ChatArea.aspx with the
            // new plan's ID.
            Assert.Contains("ChatArea.aspx?ChatPlanID=", site.Post(add, admin, step2, "CourseChatPlanEdit1$txtEmail", "答疑通知",
                "CourseChatPlanEdit1$txtSms", "答疑通知", "CourseChatPlanEdit1$btnComplete", "完成"));

            string plans = site.Page("Admin/Chat/Default.aspx", admin);
            // The search uses an empty title, the same chat type, status -1 and a window from
            // 2031-05-01 00:00 to 2031-05-02 00:00, which contains the plan's 10:00 start.
            string found = site.Post("Admin/Chat/Default.aspx", admin, plans, "txtTitle", "", "ddlChatType", type(plans, "ddlChatType"), "ddlStatus", "-1",
                "BeginDate", "2031-05-01 00:00", "EndDate", "2031-05-02 00:00", "btnSearch", "查询");
            Assert.Contains("<td>" + title + "</td>", found);
        }

        [Fact]
        public void EmailTest_ToAnAddressThatCannotBeSentTo_AnswersThePageAndSendsNothing()
        {
            CookieContainer admin = site.SignInAdministrator();
            string folder = Path.Combine(SiteFixture.WebRoot, "App_Data", "Mail");
            // Counts the .eml files already in App_Data/Mail, so any mail the test produces shows
            // up as a change in this count.
            int mails = Directory.GetFiles(folder, "*.eml").Length;
            const string url = "Admin/BaseServiceTest/EmailTest.aspx";
            // Builds the form from the fetched page plus the address and text, and requires a 200
            // answer.
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + url, admin, SiteFixture.Form(site.Page(url, admin),
                "txtEmail", "student at localhost", "txtContent", "测试内容", "btnSendEmail", "发送测试邮件")))
                Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            // An unchanged count means the test wrote no mail file.
            Assert.Equal(mails, Directory.GetFiles(folder, "*.eml").Length);
        }

        [Fact]
        public void ReportFolder_SavedEnabled_GoesBackToTheFolderList()
        {
            CookieContainer admin = site.SignInAdministrator();
            const string url = "TeacherCenter/LMSReports/ReportFlorderInfo.aspx?RootID=5a7c0b1e-0002-4000-8000-000000000002";
            string page = site.Page(url, admin);
            // Captures the name and current value of the input labelled 启用, so the post sends the
            // setting back unchanged. The page is passed as the message so that its HTML appears
            // when the match fails.
            Match state = Regex.Match(page, "name=\"([^\"]+)\" value=\"([^\"]*)\"[^>]*/><label for=\"[^\"]*\">启用</label>");
            Assert.True(state.Success, page);
            // Takes the DetailsView1 control whose postback argument is empty and uses it as
            // __EVENTTARGET to save the record.
            string update = Regex.Match(page, "__doPostBack\\(&#39;(DetailsView1\\$ctl\\d+)&#39;,&#39;&#39;\\)").Groups[1].Value;
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + url, admin, SiteFixture.Form(page, "__EVENTTARGET", update,
                "DetailsView1$ctl01", "学习情况统计", state.Groups[1].Value, state.Groups[2].Value)))
            {
                // The save answers 302 Found, and its Location points at the folder list.
                Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
                Assert.EndsWith("LMSReports/Admin/ReportRootList.aspx", answer.Headers["Location"]);
            }
        }

        [Fact]
        public void Report_SavedEnabled_GoesBackToItsFoldersReports()
        {
            CookieContainer admin = site.SignInAdministrator();
            const string url = "TeacherCenter/LMSReports/EditReportInfo.aspx?SourceID=5a7c0b1e-0101-4000-8000-000000000101";
            string page = site.Page(url, admin);
            Match state = Regex.Match(page, "name=\"([^\"]+)\" value=\"([^\"]*)\"[^>]*/><label for=\"[^\"]*\">启用</label>");
            Assert.True(state.Success, page);
            string update = Regex.Match(page, "__doPostBack\\(&#39;(DetailsView1\\$ctl\\d+)&#39;,&#39;&#39;\\)").Groups[1].Value;
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + url, admin, SiteFixture.Form(page, "__EVENTTARGET", update,
                "DetailsView1$ctl01", "课程点击统计", "DetailsView1$ctl02", "各课程课件的点击次数", state.Groups[1].Value, state.Groups[2].Value)))
            {
                Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
                // The Location names the RootID of the report's folder, not the SourceID the page
                // was opened with.
                Assert.EndsWith("LMSReports/Admin/ReportListByID.aspx?RootID=5a7c0b1e-0001-4000-8000-000000000001", answer.Headers["Location"]);
            }
        }

        [Fact]
        public void Dictionary_TheChosenRow_IsShownInTheDetails()
        {
            CookieContainer admin = site.SignInAdministrator();
            const string url = "Admin/CoursewareManager/Dictionary/CwLanguage.aspx", view = "Dictionary1$DetailsView1";
            // Takes first from its third character on and puts L2 in front. If first were "L1ab",
            // for example, second would be "L2ab".
            string first = SiteFixture.Unique("L1"), second = "L2" + first.Substring(2);
            string page = site.Page(url, admin);
            // When the list offers a New$0 command, posting it first opens the details view for
            // insertion.
            if (page.Contains("New$0")) page = site.Post(url, admin, page, "__EVENTTARGET", view, "__EVENTARGUMENT", "New$0");
            // Both inserts post the same fetched page with $ctl04 as the event target, filling
            // code, name and an empty third field.
            foreach (string code in new[] { first, second })
                site.Post(url, admin, page, "__EVENTTARGET", view + "$ctl04", view + "$ctl01", code, view + "$ctl02", "语种" + code, view + "$ctl03", "");

            string list = site.Page(url, admin);
            // Finds the Select$n argument of the row whose first cell after the select link is
            // second. Posting it to the grid chooses that row.
            string row = Regex.Match(list, @"(Select\$\d+)&#39;\)"">选择</a></td><td>" + second + "<").Groups[1].Value;
            string chosen = site.Post(url, admin, list, "__EVENTTARGET", "Dictionary1$GridViewList", "__EVENTARGUMENT", row);
            Assert.Contains("<td>代码</td><td>" + second + "</td>", chosen);
        }
    }
}
