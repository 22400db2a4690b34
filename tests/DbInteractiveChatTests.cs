/*
 * Drives the site's interaction and chat admin pages over HTTP through SiteFixture, which signs in
 * the seeded accounts and posts each form back together with the page it came from. Each test adds
 * its data through a page, then searches or reopens a listing page and matches the rendered table
 * cells with regular expressions. Groups and chat messages have no page of their own, so they are
 * added through the data access and logic classes. Names come from SiteFixture.Unique, and the
 * assertions look for those exact names in the rows. The chat-plan test must run its steps in
 * order: the two-step add form, the teacher lookup, the area page and then the bookings, each
 * posting back the page the previous step returned.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Interactive;
using TALRENIX.LMS.DataAccess.SQLServer.Interactive;
using Xunit;
using Group = TALRENIX.LMS.BusinessEntities.Interactive.Group;
using UserInfoLogic = TALRENIX.LMS.BusinessLogic.User.UserInfoLogic;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The jobs of the interaction area (groups, notices, templates) and of the chat plans, on the
    /// running site with its database, signed in as the seeded account that each page is for.
    /// </summary>
    [Collection("Site")]
    public class DbInteractiveChatTests
    {
        /// <summary>
        /// The shared fixture of the "Site" collection, which xUnit hands to every test class in
        /// that collection.
        /// </summary>
        readonly SiteFixture site;

        public DbInteractiveChatTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void Admin_AddsAGroupType_FindsTheGroupOfThatTypeListed_AndTheMessagePostedInItsChat()
        {
            CookieContainer admin = site.SignInAdministrator();
            string typeName = SiteFixture.Unique("类别");
            // site.Post takes the page it answers, so the add form is fetched first and its own
            // fields go back with the new values.
            string add = site.Page("Admin/Interactive/GroupType/Detail.aspx?Op=add", admin);
            // DetailsViewGroupType$ctl01 is the name box, and the answer to the save is the type
            // list, where the new name must show as a cell.
            string types = site.Post("Admin/Interactive/GroupType/Detail.aspx?Op=add", admin, add,
                "DetailsViewGroupType$ctl01", typeName, "DetailsViewGroupType$ButtonInsertOk", "保存");
            Assert.Contains("<td>" + typeName + "</td>", types);

            // the site has no page that opens a group or posts in its chat (the users' interaction
            // pages are not part of it): the group and its message come in through the data access
            // and the logic that those pages call
            string groups = site.Page("Admin/Interactive/Group/Group.aspx", admin);
            // The new type's ID is not returned by the add page, so it is read from the type
            // drop-down on the group search page. If no option carries the name, the group value
            // is "" and int.Parse throws, so the test fails here.
            int typeID = int.Parse(Regex.Match(groups, "<option value=\"(\\d+)\">" + typeName + "</option>").Groups[1].Value);
            // The creator is the teacher account, which the search below filters on.
            var group = new Group { GroupName = SiteFixture.Unique("圈子"), GroupTypeID = typeID, Description = "说明", CreatorID = new UserInfoLogic().GetUserByLoginName("teacher").UserID, CreateTime = DateTime.Now, Status = (byte)GroupStatusEnum.Normal };
            // group.GroupID is read right after this call for the chat message, so the test relies
            // on Add putting the new ID on the object.
            new GroupDataAccess().Add(group);
            string content = SiteFixture.Unique("大家好");
            new GroupChatLogic().Add(new GroupChat { GroupID = group.GroupID, SenderID = new UserInfoLogic().GetUserByLoginName("student").UserID, Content = content, SendTime = DateTime.Now, Status = (byte)GroupChatStatusEnum.Valid });

            // The search filters on status 1, the new type and the creator "teacher". ddlGrupType
            // is the control's name as the page spells it.
            string found = site.Post("Admin/Interactive/Group/Group.aspx", admin, groups,
                "ddlGroupStatus", "1", "ddlGrupType", typeID.ToString(), "txtCreator", "teacher", "btnSearch", "查询");
            // The fourth cell is any non-empty text, which leaves the creation time's format open,
            // and the fifth must read 0.
            Assert.Matches("<td>" + group.GroupName + "</td><td>" + typeName + "</td><td>teacher</td><td>[^<]+</td><td>0</td>", found);

            string chats = site.Page("Admin/Interactive/Group/GroupChat.aspx", admin);
            found = site.Post("Admin/Interactive/Group/GroupChat.aspx", admin, chats,
                "ddlStatus", "1", "txtGroupName", group.GroupName, "txtSender", "student", "btnSearch", "查询");
            // The row shows the group name, the student account's display name and the posted
            // content.
            Assert.Matches("<td>" + group.GroupName + "</td><td>李同学</td><td>" + content + "</td>", found);
        }

        [Fact]
        public void Admin_AddsANoticeAndAnInteractionTemplate_AndFindsThemListed()
        {
            CookieContainer admin = site.SignInAdministrator();
            string title = SiteFixture.Unique("公告");
            string add = site.Page("Admin/Interactive/Notice/Detail.aspx?Op=add", admin);
            // The expiry time is posted as text, and the list must show it back.
            string notices = site.Post("Admin/Interactive/Notice/Detail.aspx?Op=add", admin, add,
                "DetailsViewMessage$ctl01", title, "DetailsViewMessage$ctl02", "下周停课",
                "DetailsViewMessage$TextBoxExpireTime", "2031-06-30 18:00:00", "DetailsViewMessage$ButtonInsertOk", "保存");
            // The third cell only has to contain 2031 and 18:00:00, so any date format the list
            // uses around them is accepted.
            Assert.Matches("<td>" + title + "</td><td>[^<]+</td><td>[^<]*2031[^<]*18:00:00</td>", notices);

            string name = SiteFixture.Unique("加好友");
            add = site.Page("Admin/Interactive/InteractiveTemplate/Detail.aspx?Op=add", admin);
            // ctl01 to ctl05 are the template's fields in form order; the second is a pattern with
            // {0} and {1} placeholders.
            string templates = site.Post("Admin/Interactive/InteractiveTemplate/Detail.aspx?Op=add", admin, add,
                "DetailsViewInteractiveTemplate$ctl01", name, "DetailsViewInteractiveTemplate$ctl02", "{0}加了{1}为好友",
                "DetailsViewInteractiveTemplate$ctl03", "friend.gif", "DetailsViewInteractiveTemplate$ctl04", "1",
                "DetailsViewInteractiveTemplate$ctl05", "0", "DetailsViewInteractiveTemplate$ButtonInsertOk", "保存");
            // Contains rather than Matches, because the braces of the pattern would be read as
            // regex quantifiers.
            Assert.Contains("<td>" + name + "</td><td>{0}加了{1}为好友</td><td>0</td>", templates);
        }

        [Fact]
        public void Admin_AddsAChatPlan_TheTeacherHostsIt_AndTheStudentBooksIt()
        {
            CookieContainer admin = site.SignInAdministrator();
            string title = SiteFixture.Unique("期末答疑");
            string step1 = site.Page("Admin/Chat/ChatPlanAdd.aspx", admin);
            // The date box comes pre-filled on the first step, and that value is posted back
            // unchanged.
            string date = Regex.Match(step1, "value=\"([^\"]+)\" name=\"CourseChatPlanEdit1\\$txtDate\"").Groups[1].Value;
            // The first step only moves the form to its second page. The 120 posted as txtChatSpan
            // is the value the plan list must show later.
            string step2 = site.Post("Admin/Chat/ChatPlanAdd.aspx", admin, step1,
                "CourseChatPlanEdit1$ddlChatType", "1", "CourseChatPlanEdit1$ddlChatRoom", "01", "CourseChatPlanEdit1$txtChatTitle", title,
                "CourseChatPlanEdit1$txtChatDescription", "复习", "CourseChatPlanEdit1$radioIsRecording", "0", "CourseChatPlanEdit1$txtMinutes", "0",
                "CourseChatPlanEdit1$txtMinBookingNum", "1", "CourseChatPlanEdit1$radioChatCycle", "0", "CourseChatPlanEdit1$txtDate", date,
                "CourseChatPlanEdit1$txtChatSpan", "120", "CourseChatPlanEdit1$btnNext", "下一步");

            // the host teacher, as the search window (FindTeacher) hands him back
            string find = site.Page("Admin/Chat/FindTeacher.aspx?RadioMode=1", admin);
            // Each search result carries userid and loginname attributes, and the teacher's ID is
            // taken from the one whose login name is "teacher".
            find = site.Post("Admin/Chat/FindTeacher.aspx?RadioMode=1", admin, find, "txtUserName", "teacher", "txtRealName", "", "Button1", "查询");
            string teacherID = Regex.Match(find, "userid='(\\d+)' loginname='teacher'").Groups[1].Value;
            // Both the visible name box and the unprefixed hidden field txtMasterTeacherID are
            // posted, as the search window would fill them. The post goes against step2, the page
            // of the second step.
            string done = site.Post("Admin/Chat/ChatPlanAdd.aspx", admin, step2,
                "CourseChatPlanEdit1$txtMasterTeacher", "teacher", "txtMasterTeacherID", teacherID, "CourseChatPlanEdit1$txtOtherTeachers", "",
                "txtOtherTeacherIDs", "", "CourseChatPlanEdit1$txtEmail", "答疑通知", "CourseChatPlanEdit1$txtSms", "答疑通知",
                "CourseChatPlanEdit1$btnComplete", "完成");
            // Match.Value is "" when the completion page has no link to the new plan's area page,
            // which the next assertion rejects.
            string areaUrl = Regex.Match(done, "Admin/Chat/ChatArea\\.aspx\\?ChatPlanID=\\d+").Value;
            Assert.NotEqual("", areaUrl);

            // open to everyone (院校 and 学习中心 全部)
            string area = site.Page(areaUrl, admin);
            // UniversityCode 0 with no learning-center key and study center 0 makes the area
            // public, which the page then shows as a span.
            area = site.Post(areaUrl, admin, area, "UniversityCode", "0", "LCenterKey", "", "ddlStudyCenter", "0", "btnSave", "添加区域");
            Assert.Contains(">公共</span>", area);

            string plans = site.Page("Admin/Chat/Default.aspx", admin);
            Assert.Matches("<td>" + title + "</td><td>[^<]+</td><td>120</td>", plans);

            string teacher = site.Page("TeacherCenter/Chat/ChatBooking.aspx", site.SignIn("teacher"));
            // The host teacher's booking page offers the host entry link in the row of the new
            // plan.
            Assert.Matches("<td>" + title + "</td><td>[^<]+</td><td>\\s*<a [^>]*>主持教师进入</a>", teacher);

            CookieContainer student = site.SignIn("student");
            string booking = site.Page("StudentCenter/Chat/ChatBooking.aspx", student);
            // The cell after the three skipped ones reads 0 before booking. The submit button's
            // full name is captured so that it can be posted as the pressed button.
            Match row = Regex.Match(booking, "<td>" + title + "</td>(?:<td>[^<]*</td>){3}<td>0</td><td>\\d+</td><td>\\s*<input type=\"submit\" name=\"([^\"]+btnBooking)\"");
            // The booking page is passed as the failure message, so a missing row shows what was
            // rendered.
            Assert.True(row.Success, booking);
            // Only the button's name and text are added to the page's own fields, as a click on
            // that row's button would send.
            string booked = site.Post("StudentCenter/Chat/ChatBooking.aspx", student, booking, row.Groups[1].Value, "预约");
            Assert.Contains("交流活动预约成功", booked);
            booking = site.Page("StudentCenter/Chat/ChatBooking.aspx", student);
            // After booking, the same cell reads 1 and the row's booking button is rendered
            // disabled.
            Assert.Matches("<td>" + title + "</td>(?:<td>[^<]*</td>){3}<td>1</td><td>\\d+</td><td>\\s*<input type=\"submit\" name=\"[^\"]+btnBooking\" value=\"预约\" [^>]*disabled=\"disabled\"", booking);
        }
    }
}
