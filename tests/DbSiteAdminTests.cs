using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Issue 20: the site's own areas on the database, each job done through the running site as a
    /// person does it: a site of the administration, the calendar, the address book, a site message
    /// from the administrator to the student, and the administrator's log of the sign-ins.
    /// </summary>
    [Collection("Site")]
    public class DbSiteAdminTests
    {
        readonly SiteFixture site;

        public DbSiteAdminTests(SiteFixture site)
        {
            this.site = site;
        }

        string Page(string page, CookieContainer cookies, string form = null)
        {
            using (HttpWebResponse answer = SiteFixture.Get(site.BaseUrl + page, cookies, form))
                return SiteFixture.Text(answer);
        }

        static string Unique(string name)
        {
            return name + DateTime.Now.Ticks.ToString("x");
        }

        [Fact]
        public void SiteEnvironment_AddedThenRenamed_IsListedUnderItsNewName()
        {
            string name = Unique("分站"), renamed = name + "改";
            string add = Page("Admin/Site/Environment/view.aspx?op=add&id=0", null);
            string list = Page("Admin/Site/Environment/view.aspx?op=add&id=0", null, SiteFixture.Form(add,
                "UserControl1$txtName", name, "UserControl1$ddlType", "University", "UserControl1$txtParm", "10888", "btnAdd", "添加"));
            string id = Regex.Match(list, @"<td>(\d+)</td><td>" + name + "</td><td>University</td><td>10888</td>").Groups[1].Value;
            Assert.NotEqual("", id);

            string edit = Page("Admin/Site/Environment/view.aspx?op=edit&id=" + id, null);
            Assert.Contains("value=\"" + name + "\"", edit);
            Page("Admin/Site/Environment/view.aspx?op=edit&id=" + id, null, SiteFixture.Form(edit,
                "UserControl1$txtName", renamed, "UserControl1$ddlType", "University", "UserControl1$txtParm", "10888", "btnUpdate", "保存"));

            var cookies = new CookieContainer();
            string found = Page("Admin/Site/Environment/default.aspx", cookies);
            found = Page("Admin/Site/Environment/default.aspx", cookies, SiteFixture.Form(found,
                "UserControl1$ddlTypeSelecter", "-1", "UserControl1$txtquery", name, "UserControl1$btn_Search", "查询"));
            Assert.Contains("<td>" + id + "</td><td>" + renamed + "</td>", found);
            Assert.DoesNotContain("<td>" + name + "</td>", found);
        }

        [Fact]
        public void Calendar_AnAppointmentAdded_IsOnItsDay_UntilItIsDeleted()
        {
            CookieContainer teacher = site.SignIn("teacher");
            string title = Unique("答疑");
            const string window = "Calendar/CalendarWindow.aspx?WorkStyle=add&currentDate=2031-03-14";
            string added = Page(window, teacher, SiteFixture.Form(Page(window, teacher), "__EVENTTARGET", "lbtnSave",
                "txtTitle", title, "txtBeginDate", "2031-03-14", "ddlBeginTime", "09:00", "txtEndDate", "2031-03-14", "ddlEndTime", "10:30",
                "rblLevel", "高", "Edit", "第三章"));
            Assert.Contains("增加成功！", added);

            // the day view spans the appointment over its three half hours, from the 19th (09:00)
            string day = Page("Calendar/CalendarShow.aspx?currentDate=2031-03-14", teacher);
            Match cell = Regex.Match(day, "rowspan=\"3\"[^>]*><table[^>]*><tr id='(\\d+)'.*?>" + title + "</td>");
            Assert.True(cell.Success, day);
            Assert.DoesNotContain(title, Page("Calendar/CalendarShow.aspx?currentDate=2031-03-15", teacher));

            Assert.Contains("删除成功", Page("Calendar/CalendarDelete.aspx?calendarid=" + cell.Groups[1].Value + ",", teacher));
            Assert.DoesNotContain(title, Page("Calendar/CalendarShow.aspx?currentDate=2031-03-14", teacher));
        }

        [Fact]
        public void AddressBook_AGroupAndAContactInIt_AreFoundInTheBook()
        {
            CookieContainer student = site.SignIn("student");
            string group = Unique("小组"), contact = Unique("wang");
            string insert = Page("Address/CategoryInfo.aspx?Op=insert", student);
            Assert.Contains("添加联系组成功", Page("Address/CategoryInfo.aspx?Op=insert", student, SiteFixture.Form(insert,
                "CateGoryFormView$CateGoryNameTextBox", group, "OkButton", "确定")));
            string groupId = Regex.Match(Page("Address/AddLeft.aspx", student), "CateGoryID=(\\d+)' target=\"mainFrame\">" + group + " \\(0\\)").Groups[1].Value;
            Assert.NotEqual("", groupId);

            // the new contact goes into the group that the contact form offers
            string form = Page("Address/ContactInfo.aspx?Op=insert", student);
            string box = Regex.Match(form, "name=\"(ContactFormView\\$CateGoryRepeater\\$ctl\\d+\\$)CateGoryHiddenField\" value=\"" + groupId + "\"").Groups[1].Value;
            Assert.NotEqual("", box);
            const string P = "ContactFormView$";
            Assert.Contains("添加联系人成功", Page("Address/ContactInfo.aspx?Op=insert", student, SiteFixture.Form(form,
                P + "UserNameTextBox", contact, P + "RealNameTextBox", "王五", P + "EmailTextBox", contact + "@example.com", P + "SexRB", "男",
                P + "BirthDayTextBox", "1990-05-01", box + "CateGoryCheck", "on", box + "CateGoryHiddenField", groupId, "OkButton", "确定")));

            Assert.Contains(group + " (1)", Page("Address/AddLeft.aspx", student));
            string members = Page("Address/addright.aspx?CateGoryID=" + groupId, student);
            string contactId = Regex.Match(members, "ContactInfo.aspx\\?Op=select&amp;ContactID=(\\d+)\">" + contact + "</a>").Groups[1].Value;
            Assert.NotEqual("", contactId);
            Assert.Contains(contact + "@example.com", members);
            Assert.Contains(">1990-05-01</span>", Page("Address/ContactInfo.aspx?Op=select&ContactID=" + contactId, student));
        }

        [Fact]
        public void SiteMessage_FromTheAdministratorToHisStudent_IsListedUnreadInTheStudentCentre()
        {
            CookieContainer admin = site.SignIn("admin");
            string title = Unique("考试通知");
            string students = Page("Address/addright.aspx?Moor=1", admin);
            string row = Regex.Match(students, "name=\"(GridView1\\$ctl\\d+\\$)idHiddenField\" value=\"3\"").Groups[1].Value;
            Assert.NotEqual("", row);
            string message = Page("Address/addright.aspx?Moor=1", admin, SiteFixture.Form(students,
                row + "doCheckBox", "on", row + "idHiddenField", "3", "__EVENTTARGET", "MessageLinkButton"));
            Assert.Contains("发送站内消息", message);
            Assert.Contains("发送成功", Page("Address/Message.aspx?msstype=1&usertype=1", admin, SiteFixture.Form(message,
                "titleTextBox", title, "ContentTextBox", "请按时参加。", "sendButton", "发送")));

            string inbox = Page("StudentCenter/WebsiteMessage/StudentWebsiteMessageList.aspx", site.SignIn("student"));
            Assert.Matches(">" + title + "</a></td><td>管理员</td><td>[-0-9: ]+</td><td><font color=red>未读</font></td>", inbox);
        }

        [Fact]
        public void AdminLog_ListsASignIn_WithItsPageAndSession()
        {
            CookieContainer student = site.SignIn("student");
            string session = student.GetCookies(new Uri(site.BaseUrl))["ASP.NET_SessionId"].Value;

            var cookies = new CookieContainer();
            string log = Page("Admin/Log/ViewBusinessLog.aspx", cookies);
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            log = Page("Admin/Log/ViewBusinessLog.aspx", cookies, SiteFixture.Form(log, "DatetimeScope1$BeginDate", today + " 00:00:00",
                "DatetimeScope1$EndDate", today + " 23:59:59", "tbusername", "", "ddlFunctionTypeList", "1", "ddlOperationTypeList", "0", "btnSearch", "查询"));
            Assert.Matches("<td>103</td><td>后台管理登录</td><td>Login</td><td>[^<]*</td><td>[^<]*</td><td>/Login.aspx</td><td>SessionID: " + session + "</td>", log);
        }
    }
}
