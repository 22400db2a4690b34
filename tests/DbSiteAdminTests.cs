/*
 * Does whole jobs through the site as a person would: adds and edits sites, templates and styles,
 * gives a function to the teachers' role, adds and deletes a calendar appointment, builds
 * address-book groups and contacts and checks that another user's are refused, sends a site
 * message, and reads the sign-in log. Each test signs in through the shared SiteFixture, GETs a
 * page for its form, posts the form back with its values and matches the HTML answer with regular
 * expressions. Often a row's key read from one answer is used in the next request. Names come from
 * SiteFixture.Unique so that rows left by earlier runs don't match. One test also creates and
 * reads contacts directly through AddressLogic.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using TALRENIX.LMS.BusinessEntities.Address;
using TALRENIX.LMS.BusinessLogic.Address;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The site's own areas on the database, each job done through the running site as a
    /// person does it: the sites, templates and styles of the administration, a role's functions, the
    /// calendar, the address book, a site message from the administrator to the student, and the
    /// administrator's log of the sign-ins.
    /// </summary>
    [Collection("Site")]
    public class DbSiteAdminTests
    {
        /// <summary>
        /// Shared by every test in the collection; rows added by one test stay in the database.
        /// </summary>
        readonly SiteFixture site;

        public DbSiteAdminTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Adds a row at the view page of an Admin/Site folder, which answers with the folder's list:
        /// the fields of its form in pairs, the button last.
        /// </summary>
        string AddAtView(string folder, CookieContainer cookies, string prefix, params string[] fields)
        {
            string view = "Admin/Site/" + folder + "/view.aspx?op=add&id=0";
            // Cloned so that prefixing the names leaves the caller's array as it was.
            string[] named = (string[])fields.Clone();
            // Only even indexes hold names. Each gets the prefix, and every name but the last also
            // gets UserControl1$, because the button sits outside the user control: prefix M with
            // txtName, x, btnAdd, y gives M+"UserControl1$txtName" and M+"btnAdd".
            for (int i = 0; i < named.Length; i += 2)
                named[i] = prefix + (i + 2 < named.Length ? "UserControl1$" : "") + named[i];
            // GETs the view page for its hidden fields, then posts to the same URL; the answer is
            // the page the post ends on, which callers read as the folder's list.
            return site.Page(view, cookies, SiteFixture.Form(site.Page(view, cookies), named));
        }

        [Fact]
        public void AdminSite_ASiteATemplateAndAStyleAdded_AndTheTemplateEdited_AreInTheirLists()
        {
            CookieContainer admin = site.SignInAdministrator();
            // Template and Style pages sit in a master page, so their control names start with the
            // content placeholder; Environment passes an empty prefix.
            const string M = "ctl00$ContentPlaceHolder1$";
            string name = SiteFixture.Unique("分站");
            // Empty prefix: the Environment page's controls are not under a content placeholder.
            string sites = AddAtView("Environment", admin, "", "txtName", name, "ddlType", "University", "txtParm", "10888", "btnAdd", "添加");
            Assert.Matches("<td>\\d+</td><td>" + name + "</td><td>University</td><td>10888</td>", sites);

            string templates = AddAtView("Template", admin, M, "ddlSites", "1", "txtName", name + "模板", "txtPath", "~/MasterPages/Spring.master",
                "txtImageUrl", "/images/spring.png", "txtDescription", "春季", "rblsStatus", "1", "btnAdd", "添加");
            // The template's key is read from its row for the edit below; an empty id means the
            // new row was not listed.
            string id = Regex.Match(templates, "<td>(\\d+)</td><td>" + name + "模板</td><td>~/MasterPages/Spring.master</td>").Groups[1].Value;
            Assert.NotEqual("", id);
            string styles = AddAtView("Style", admin, M, "ddlSites", "1", "txtName", name + "样式", "txtPath", "~/App_Themes/Blue/Default.css",
                "txtImageUrl", "/images/blue.png", "txtDescription", "蓝色", "rblsStatus", "1", "btnAdd", "添加");
            // The style's row shows its image URL as an img tag between the path and the
            // description.
            Assert.Matches("<td>" + name + "样式</td><td>~/App_Themes/Blue/Default.css</td><td><img[^>]*src=\"/images/blue.png\"[^>]*></td><td>蓝色</td>", styles);

            string edit = site.Page("Admin/Site/Template/view.aspx?op=edit&id=" + id, admin);
            // The edit form opens filled with the template's current name.
            Assert.Contains("value=\"" + name + "模板\"", edit);
            // All fields are posted again with a new name and path; btnUpdate is named without
            // UserControl1$, like the add button.
            templates = site.Page("Admin/Site/Template/view.aspx?op=edit&id=" + id, admin, SiteFixture.Form(edit, M + "UserControl1$ddlSites", "1",
                M + "UserControl1$txtName", name + "模板二", M + "UserControl1$txtPath", "~/MasterPages/Summer.master", M + "UserControl1$txtImageUrl", "/images/spring.png",
                M + "UserControl1$txtDescription", "春季", M + "UserControl1$rblsStatus", "1", M + "btnUpdate", "保存"));
            Assert.Contains("<td>" + id + "</td><td>" + name + "模板二</td><td>~/MasterPages/Summer.master</td>", templates);
        }

        [Fact]
        public void RoleFunction_APageOfAFunctionGivenToTheTeachersRole_OpensForTheTeacherWhenHeSignsInAgain()
        {
            CookieContainer admin = site.SignInAdministrator();
            const string page = "WebsiteMessage/TeacherWebsiteMessage.aspx", refused = "您没有访问该页面的权限";
            // Before the change the page opens for the teacher; each SignIn call is a new sign-in.
            Assert.DoesNotContain(refused, site.Page(page, site.SignIn("teacher")));

            // Admin/Function: the page becomes a page of the function 列表示例 (5), which the teachers' role lacks
            const string function = "Admin/Function/URL/View.aspx?op=add&id=5&groupid=1";
            // Posts the page's path, with its leading slash, as a new URL of function 5; the add
            // answers with a 302.
            using (HttpWebResponse added = SiteFixture.GetNoRedirect(site.BaseUrl + function, admin, SiteFixture.Form(site.Page(function, admin),
                "dvRole$ctl01", "/" + page, "dvRole$ctl02", "阅读站内消息", "dvRole$rbtnlistState", "1", "dvRole$rbtnlistIsMainPage", "0",
                "dvRole$ImageButtonInsertOk", "添加")))
                Assert.Equal(HttpStatusCode.Found, added.StatusCode);
            // A new sign-in is now refused, since the page belongs to a function the role doesn't
            // have.
            using (HttpWebResponse answer = SiteFixture.GetNoRedirect(site.BaseUrl + page, site.SignIn("teacher")))
                Assert.Contains(refused, SiteFixture.Text(answer));

            // Admin/Role: the teachers' role (2) is given the function, beside those that it has
            const string roles = "Admin/Role/FunctionGroup/Default.aspx?roleid=2";
            // The role's tree has one checkbox per function; the box is the one just before the
            // link named 列表示例.
            string tree = site.Page(roles, admin);
            string box = Regex.Match(tree, "<input name=\"(lsMember_cs_[0-9_]+)\" type=\"checkbox\" /><a[^>]*>列表示例</a>").Groups[1].Value;
            Assert.NotEqual("", box);
            var fields = new List<string> { box, "on", "btnSave", "保存" };
            // A checkbox is posted only when ticked, so each box already checked is posted as on
            // too; leaving them out would take those functions from the role.
            foreach (Match had in Regex.Matches(tree, "<input name=\"(lsMember_cs_[0-9_]+)\" type=\"checkbox\" checked=\"checked\""))
                fields.AddRange(new[] { had.Groups[1].Value, "on" });
            tree = site.Page(roles, admin, SiteFixture.Form(tree, fields.ToArray()));
            Assert.Contains("保存完成！", tree);
            // After the save the new box is shown ticked.
            Assert.Matches("<input name=\"" + Regex.Escape(box) + "\" type=\"checkbox\" checked=\"checked\"", tree);

            // A sign-in after the save gets the role's new function, and the page opens.
            Assert.DoesNotContain(refused, site.Page(page, site.SignIn("teacher")));
        }

        [Fact]
        public void Calendar_AnAppointmentAdded_IsOnItsDay_UntilItIsDeleted()
        {
            CookieContainer teacher = site.SignIn("teacher");
            string title = SiteFixture.Unique("答疑");
            const string window = "Calendar/CalendarWindow.aspx?WorkStyle=add&currentDate=2031-03-14";
            // lbtnSave is a link button, so it is named in __EVENTTARGET; the appointment runs
            // from 09:00 to 10:30 on the day in the URL.
            string added = site.Page(window, teacher, SiteFixture.Form(site.Page(window, teacher), "__EVENTTARGET", "lbtnSave",
                "txtTitle", title, "txtBeginDate", "2031-03-14", "ddlBeginTime", "09:00", "txtEndDate", "2031-03-14", "ddlEndTime", "10:30",
                "rblLevel", "高", "Edit", "第三章"));
            Assert.Contains("增加成功！", added);

            // the day view spans the appointment over its three half hours, from the 19th (09:00)
            string day = site.Page("Calendar/CalendarShow.aspx?currentDate=2031-03-14", teacher);
            // rowspan 3 spans three half-hour rows, 09:00 to 10:30; the tr id is the appointment's
            // key. Without the Singleline option, . stops at a line end, so the cell and title
            // must be on one line.
            Match cell = Regex.Match(day, "rowspan=\"3\"[^>]*><table[^>]*><tr id='(\\d+)'.*?>" + title + "</td>");
            // The day's page is the failure message, so a failed match shows what was served.
            Assert.True(cell.Success, day);
            // The next day doesn't show it.
            Assert.DoesNotContain(title, site.Page("Calendar/CalendarShow.aspx?currentDate=2031-03-15", teacher));

            // The delete page takes keys ending in a comma; here one key and its comma.
            Assert.Contains("删除成功", site.Page("Calendar/CalendarDelete.aspx?calendarid=" + cell.Groups[1].Value + ",", teacher));
            Assert.DoesNotContain(title, site.Page("Calendar/CalendarShow.aspx?currentDate=2031-03-14", teacher));
        }

        [Fact]
        public void AddressBook_AGroupAndAContactInIt_AreFoundInTheBook()
        {
            CookieContainer student = site.SignIn("student");
            string group = SiteFixture.Unique("小组"), contact = SiteFixture.Unique("wang");
            string insert = site.Page("Address/CategoryInfo.aspx?Op=insert", student);
            Assert.Contains("添加联系组成功", site.Page("Address/CategoryInfo.aspx?Op=insert", student, SiteFixture.Form(insert,
                "CateGoryFormView$CateGoryNameTextBox", group, "OkButton", "确定")));
            // The left frame lists each group with its contact count, (0) for a new one; the
            // link's CateGoryID is the group's key.
            string groupId = Regex.Match(site.Page("Address/AddLeft.aspx", student), "CateGoryID=(\\d+)' target=\"mainFrame\">" + group + " \\(0\\)").Groups[1].Value;
            Assert.NotEqual("", groupId);

            // the new contact goes into the group that the contact form offers
            string form = site.Page("Address/ContactInfo.aspx?Op=insert", student);
            // The contact form has a repeater row per group, each holding the group's key in a
            // hidden field; the captured name prefix of the row with groupId is used to tick that
            // row's checkbox.
            string box = Regex.Match(form, "name=\"(ContactFormView\\$CateGoryRepeater\\$ctl\\d+\\$)CateGoryHiddenField\" value=\"" + groupId + "\"").Groups[1].Value;
            Assert.NotEqual("", box);
            const string P = "ContactFormView$";
            Assert.Contains("添加联系人成功", site.Page("Address/ContactInfo.aspx?Op=insert", student, SiteFixture.Form(form,
                P + "UserNameTextBox", contact, P + "RealNameTextBox", "王五", P + "EmailTextBox", contact + "@example.com", P + "SexRB", "男",
                P + "BirthDayTextBox", "1990-05-01", box + "CateGoryCheck", "on", box + "CateGoryHiddenField", groupId, "OkButton", "确定")));

            // The group's count goes from 0 to 1.
            Assert.Contains(group + " (1)", site.Page("Address/AddLeft.aspx", student));
            string members = site.Page("Address/addright.aspx?CateGoryID=" + groupId, student);
            // The link's & is written as &amp; in the HTML; the captured number is the contact's
            // key.
            string contactId = Regex.Match(members, "ContactInfo.aspx\\?Op=select&amp;ContactID=(\\d+)\">" + contact + "</a>").Groups[1].Value;
            Assert.NotEqual("", contactId);
            Assert.Contains(contact + "@example.com", members);
            // The contact's own page shows the birthday that was posted.
            Assert.Contains(">1990-05-01</span>", site.Page("Address/ContactInfo.aspx?Op=select&ContactID=" + contactId, student));
        }

        // the name of a group that he has, typed as the contact's new group: the contact goes into it
        [Fact]
        public void AddressBook_AContactWhoseNewGroupIsNamedAsAnExistingOne_IsInThatGroup()
        {
            CookieContainer student = site.SignIn("student");
            string group = SiteFixture.Unique("小组"), contact = SiteFixture.Unique("wang");
            site.Page("Address/CategoryInfo.aspx?Op=insert", student, SiteFixture.Form(site.Page("Address/CategoryInfo.aspx?Op=insert", student),
                "CateGoryFormView$CateGoryNameTextBox", group, "OkButton", "确定"));
            string groupId = Regex.Match(site.Page("Address/AddLeft.aspx", student), "CateGoryID=(\\d+)' target=\"mainFrame\">" + group + " \\(0\\)").Groups[1].Value;
            Assert.NotEqual("", groupId);

            const string P = "ContactFormView$";
            // No group checkbox is ticked; the existing group's name is typed in CateGoryTextBox
            // instead.
            site.Page("Address/ContactInfo.aspx?Op=insert", student, SiteFixture.Form(site.Page("Address/ContactInfo.aspx?Op=insert", student),
                P + "UserNameTextBox", contact, P + "RealNameTextBox", "王五", P + "EmailTextBox", contact + "@example.com", P + "SexRB", "男",
                P + "BirthDayTextBox", "1990-05-01", P + "CateGoryTextBox", group, "OkButton", "确定"));
            // The existing group's count goes to 1, and the contact is listed under its key.
            Assert.Contains(group + " (1)", site.Page("Address/AddLeft.aspx", student));
            Assert.Contains(">" + contact + "</a>", site.Page("Address/addright.aspx?CateGoryID=" + groupId, student));
        }

        // the student's group 2801 and his contacts are refused to the teacher: the group's lists and form,
        // the contact's form, and a delete posted with the student's contact in place of his own, which
        // he still deletes
        [Fact]
        public void AddressBook_AnotherUsersGroupAndContact_AreRefused()
        {
            CookieContainer teacher = site.SignIn("teacher");
            // Reads each answer without following redirects and HTML-decodes it, so the texts
            // compare as plain characters; form is null for a GET.
            Func<string, string, string> answer = (page, form) => WebUtility.HtmlDecode(SiteFixture.Text(SiteFixture.GetNoRedirect(site.BaseUrl + "Address/" + page, teacher, form)));
            foreach (string page in new[] { "addright.aspx?", "AddressIndex.aspx?", "CategoryInfo.aspx?Op=edit&" })
            {
                // Key 2801 is the student's group, given to each page in turn.
                string refused = answer(page + "CateGoryID=2801", null);
                Assert.Contains("您没有权限查看这个联系组", refused);
                // No contact of the group leaks into the refusal.
                Assert.DoesNotContain("wang@localhost", refused);
            }
            // Contact 2801 is refused too.
            Assert.Contains("您没有权限查看这个联系人", answer("ContactInfo.aspx?Op=select&ContactID=2801", null));

            // Created directly through the logic layer: user 2's contact is listed in the
            // teacher's book below, user 3's is not.
            int mine = AddressLogic.Address_Contact_Create(new Address_Contact { UserID = 2, UserName = SiteFixture.Unique("li") });
            int his = AddressLogic.Address_Contact_Create(new Address_Contact { UserID = 3, UserName = SiteFixture.Unique("wang") });
            string book = site.Page("Address/addright.aspx", teacher);
            // The row prefix of the teacher's own contact, found by its hidden key.
            string row = Regex.Match(book, "name=\"(GridView1\\$ctl\\d+\\$)idHiddenField\" value=\"" + mine + "\"").Groups[1].Value;
            Assert.NotEqual("", row);
            // His own row is ticked, but its hidden key is replaced by the other user's; the site
            // refuses, and the other contact is still there.
            Assert.Contains("您没有权限操作这个联系人", answer("addright.aspx", SiteFixture.Form(book,
                row + "doCheckBox", "on", row + "idHiddenField", his.ToString(), "__EVENTTARGET", "deleteLinkButton")));
            Assert.NotNull(AddressLogic.Address_Contact_GetByContactID(his));
            // The same post with his own key deletes his contact.
            Assert.Contains("删除联系人成功", answer("addright.aspx", SiteFixture.Form(book,
                row + "doCheckBox", "on", row + "idHiddenField", mine.ToString(), "__EVENTTARGET", "deleteLinkButton")));
            Assert.Null(AddressLogic.Address_Contact_GetByContactID(mine));
        }

        [Fact]
        public void SiteMessage_FromTheAdministratorToHisStudent_IsListedUnreadInTheStudentCentre()
        {
            CookieContainer admin = site.SignIn("admin");
            string title = SiteFixture.Unique("考试通知");
            string students = site.Page("Address/addright.aspx?Moor=1", admin);
            // The row whose hidden key is 3 in the administrator's list of students.
            string row = Regex.Match(students, "name=\"(GridView1\\$ctl\\d+\\$)idHiddenField\" value=\"3\"").Groups[1].Value;
            Assert.NotEqual("", row);
            // MessageLinkButton with that row ticked answers with the message form for the ticked
            // student.
            string message = site.Page("Address/addright.aspx?Moor=1", admin, SiteFixture.Form(students,
                row + "doCheckBox", "on", row + "idHiddenField", "3", "__EVENTTARGET", "MessageLinkButton"));
            Assert.Contains("发送站内消息", message);
            // A sent message answers with an alert and a script back to addright.aspx, not a
            // redirect.
            Assert.Matches("alert\\(\"发送成功\"\\);\\s*window\\.location=\"addright\\.aspx\";", site.Page("Address/Message.aspx?msstype=1&usertype=1", admin, SiteFixture.Form(message,
                "titleTextBox", title, "ContentTextBox", "请按时参加。", "sendButton", "发送")));

            string inbox = site.Page("StudentCenter/WebsiteMessage/StudentWebsiteMessageList.aspx", site.SignIn("student"));
            // The student's inbox lists the message from 管理员, with its time, as unread.
            Assert.Matches(">" + title + "</a></td><td>管理员</td><td>[-0-9: ]+</td><td><font color=red>未读</font></td>", inbox);
        }

        [Fact]
        public void AdminLog_ListsTheSignInsAtTheSiteAndAtTheAdministration()
        {
            CookieContainer student = site.SignIn("student");
            // The student's session id, which his sign-in entry in the log records.
            string session = student.GetCookies(new Uri(site.BaseUrl))["ASP.NET_SessionId"].Value;
            // Adds the administrator's own sign-in entry.
            site.SignInAdministrator();

            // the sign-ins of the function type 登录 today
            var cookies = new CookieContainer();
            // A new container: the log page is fetched here without a sign-in.
            string log = site.Page("Admin/Log/ViewBusinessLog.aspx", cookies);
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // The search covers today from 00:00:00 to 23:59:59, any user, function type 1 and
            // operation type 0.
            log = site.Page("Admin/Log/ViewBusinessLog.aspx", cookies, SiteFixture.Form(log, "DatetimeScope1$BeginDate", today + " 00:00:00",
                "DatetimeScope1$EndDate", today + " 23:59:59", "tbusername", "", "ddlFunctionTypeList", "1", "ddlOperationTypeList", "0", "btnSearch", "查询"));
            // The site sign-in row ends with the student's session id.
            Assert.Matches("<td>103</td><td>后台管理登录</td><td>Login</td><td>[^<]*</td><td>[^<]*</td><td>/Login.aspx</td><td>SessionID: " + session + "</td>", log);
            // The administration's sign-in row names admin and its own login page.
            Assert.Matches("<td>admin</td><td>系统管理员</td><td>103</td><td>后台管理登录</td><td>AdminLogin</td><td>[^<]*</td><td>[^<]*</td><td>/Admin/login.aspx</td><td>后台管理登陆</td>", log);
        }
    }
}
