/*
 * Handles sign-in, sign-out and access checks for the admin back end, the portal, students,
 * teachers and partners, all through static members that read and write the ASP.NET session via
 * WebSession, UserContext and AdminContext. A login method looks the user up through business
 * logic, compares the password, writes the identity into session, logs the event and ends by
 * redirecting, either with Response.Redirect or by writing a script that sets window.top.location.
 * The Require* and IsAllow* methods run later on protected pages and read back what the login
 * methods stored, so they only pass after a matching login has filled the session. Numeric image
 * captchas are also built here; the code is kept in session under one key and read back by
 * ValidateCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Configuration;
using System.Drawing;
using System.Web;
using System.Web.UI;
using Open.Security.Provider;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.IO;
using System.Data;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.BusinessLogic.Security.Exceptions;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.BusinessLogic.Logging;
using Open.Foundation.Utils;

namespace TALRENIX.LMS.WebBase
{
    /// <summary>
    /// 权限控制
    /// </summary>
    public static class SecurityUtility
    {
        /// <summary>
        /// Shared by every request because the class is static; IsAllowTeacherAccessURL and
        /// IsAllowUserAccessURL both ask it whether a role may open a path.
        /// </summary>
        private static RoleLogic m_SecurityLogic = new RoleLogic(); //权限控制逻辑实体
        /// <summary>
        /// Supplies the registered page URLs; a page matching none of them skips the role check in
        /// both IsAllow*AccessURL methods.
        /// </summary>
        private static PageUrlLogic pageUrlLogic = new PageUrlLogic(); //菜单链接方法实体
        /// <summary>
        /// Read once, when the class initialises, and kept for the life of the process. A missing
        /// or empty setting yields a single empty entry, so only an empty role code passes. Entries
        /// are split on commas without trimming, so "01, 02" stores " 02", which does not match
        /// "02".
        /// </summary>
        private static string[] AllowRoleCodes = string.IsNullOrEmpty(ConfigurationManager.AppSettings["AllowAccessAdminPagesRoleCodes"])
            ? new string[] { "" } : ConfigurationManager.AppSettings["AllowAccessAdminPagesRoleCodes"].Split(',');
        #region 管理后台登录操作相关

        /// <summary>
        /// 跳转到后台登录页
        /// </summary>
        public static void AdminLogin()
        {
            // Response.Redirect ends the current request, so nothing after a call to this method
            // runs.
            HttpContext.Current.Response.Redirect("~/Admin/login.aspx");
        }

        /// <summary>
        /// 后台退出
        /// </summary>
        public static void AdminLogout()
        {
            // The log entry reads the administrator from session, so it has to be written before
            // the session is cleared below.
            LogHelper.WriteBusinessLog(LogEventEnum.AdminLogout, "AdminLoginout", "后台管理退出", WebSession.Administrator.LoginName, WebSession.Administrator.MapRole.RoleName);
            HttpContext.Current.Session.RemoveAll();
            // RemoveAll empties the data at once; Abandon then ends the session so the next
            // request starts a new one.
            HttpContext.Current.Session.Abandon();
            AdminLogin();
        }
        /// <summary>
        /// 检查角色是否可以访问后台首页以及一级栏目首页
        /// </summary>
        /// <param name="roleCode">角色代码</param>
        /// <returns>布尔值 true：允许 false：不允许</returns>
        public static bool IsAllowAccessAdminPages(string roleCode)
        {
            // Exact, case-sensitive comparison against the configured codes.
            return Array.Exists(AllowRoleCodes, item => item == roleCode);
        }

        /// <summary>
        /// 管理后台用户身份验证
        /// </summary>
        /// <param name="userName">登录名</param>
        /// <param name="password">密码，密文</param>
        /// <param name="page">访问页面的Page对象。用于弹出对话框。</param>
        public static void AdminLogin(string userName, string password, string redirectUrl, Page page)
        {
            // Empty name or password is thrown as an argument error, unlike a wrong password,
            // which only shows a message box and returns.
            if (string.IsNullOrEmpty(userName))
                throw new ArgumentNullException("userName", "登录名为空！");
            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException("password", "密码为空！");

            UserLogic userLogic = new UserLogic();
            User user = null;
            try
            {
                user = userLogic.GetUserByLoginName(userName);
            }
            catch (BusinessLogic.Security.Exceptions.SecurityException)
            {
                // A SecurityException from the lookup shows the same message as a wrong password,
                // so the user cannot tell an unknown name from a bad password.
                JsUtility.MessageBox("用户名或密码错误！", page);
                return;
            }

            // Compared as-is after trimming; no encryption is applied here, so the caller must
            // pass the password in the same form the database stores.
            if (!user.PassWord.Equals(password.Trim()))
            {
                JsUtility.MessageBox("用户名或密码错误！", page);
                return;
            }

            // The role is attached before the status check so the log entry and the environment
            // lookup below can use its name and relations.
            user.MapRole = (Role)new RoleLogic().GetNodeByID(user.RoleID);

            // A disabled account (Status 0) gets a message and no session state; the role loaded
            // above is simply discarded.
            if (user.Status == 0)
            {
                JsUtility.MessageBox("访问被拒绝，原因：帐户已被停用！", page);
            }
            else
            {
                // Stored before the redirect so the redirected admin page finds the signed-in
                // administrator in session.
                WebSession.Administrator = user;
                LogHelper.WriteBusinessLog(LogEventEnum.AdminLogin, "AdminLogin", "后台管理登陆", user.LoginName, user.MapRole.RoleName);

                //查询学历环境关系，获取当前角色所对应的环境
                Site_EnvironmentLogic se = new Site_EnvironmentLogic();
                // The relation logic is scoped by setting Manager to the user's role, so
                // GetAllMembers returns the environments bound to that role.
                RoleEnvironmentRelationLogic rerl = new RoleEnvironmentRelationLogic(null);
                rerl.Manager = user.MapRole;
                RoleEnvironment[] roleEnvironments = (RoleEnvironment[])rerl.GetAllMembers("");

                var environments = new List<IEnvironment>();
                foreach (RoleEnvironment roleEnvironment in roleEnvironments)
                {
                    // One lookup per relation; a role with no relations leaves the list empty
                    // until the public environment is inserted.
                    environments.Add(se.GetEnvironmentByID(roleEnvironment.EnvironmentID));
                }
                environments.Insert(0, Site_Environment.PublicEnvironment); //加入全平台的默认系统设置（EnvironmentID = 0）
                
                var adminContext = new AdminContext(user, environments.ToArray(), null, 0); //默认选择第一个环境
                // Must be saved before the redirect below, because Response.Redirect ends the
                // request.
                AdminContext.SetCurrentAdminContext(adminContext);

                HttpContext.Current.Response.Redirect(IsLocalUrl(redirectUrl) ? redirectUrl : "~/Admin/index.aspx");
                
            }
        }

        /// <summary>
        /// 判断地址是否为本站内的相对地址
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            // Null or empty is never treated as local.
            if (string.IsNullOrEmpty(url))
                return false;
            url = url.Trim();
            // Rejects a leading pair of slashes or backslashes in any mix, since a browser reads
            // "//host" or "\\host" as another host. Example: "/\host" and "\/host" both return
            // false here.
            if (url.Length > 1 && (url[0] == '/' || url[0] == '\\') && (url[1] == '/' || url[1] == '\\'))
                return false;
            // A single leading backslash is refused too; a single forward slash goes on to the
            // check below.
            if (url.StartsWith("\\"))
                return false;
            Uri uri;
            return Uri.TryCreate(url, UriKind.Relative, out uri);
        }

        #endregion

        #region 门户用户

        /// <summary>
        /// Ordinary portal login: the overload below with isSSOLogin false, so the password is
        /// checked and redirectUrl is treated as an address.
        /// </summary>
        public static void PortalLogin(string userName, string password, string redirectUrl, Page page)
        {
            PortalLogin(userName, password, redirectUrl, page, false);
        }

        /// <summary>
        /// 门户用户基于学历环境的登陆
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="redirectUrl"></param>
        /// <param name="page"></param>
        /// <param name="isSSOLogin"></param>
        public static void PortalLogin(string userName, string password, string redirectUrl, Page page, bool isSSOLogin)
        {
            // Tries the user table first, then falls back to the student check. With isSSOLogin
            // the parameters change meaning: redirectUrl holds an integer record index and
            // password holds the real return address, see the SSO region below.
            UserInfoLogic userLogic = new UserInfoLogic();
            UserInfo user = userLogic.GetUserByLoginName(userName);
            StudentBaseInfoLogic studLogic = new StudentBaseInfoLogic();
            if (user == null)
            {
                StudentBaseInfo selStud;
                // Result 0 shows the wrong-credentials message, 1 adopts selStud as the user, 2
                // shows a general failure; any other value leaves user null, which the combined
                // test below reports as wrong credentials.
                int chkResult = studLogic.CheckUserInfo(userName, out selStud);
                switch (chkResult)
                {
                    case 0:
                        JsUtility.MessageBox("用户名或密码错误！", page);
                        return;
                    case 1:
                        user = selStud;
                        break;
                    case 2:
                        JsUtility.MessageBox("登录失败，请重新登录或与管理员联系！", page);
                        return;
                }
            }

            // One message covers a missing user, a password mismatch (skipped for SSO, where
            // password carries an address), and teacher or anonymous accounts, which this login
            // refuses.
            if (user == null || ((!isSSOLogin && user.UserPassword != password) || user.UserType == UserTypeEnum.Teacher || user.UserType == UserTypeEnum.Anonym))
            {
                JsUtility.MessageBox("用户名或密码错误！", page);
            }
            else if (user.IsValid == 0)
            {
                // IsValid 0 marks a disabled account; nothing is written to session.
                JsUtility.MessageBox("用户帐号已禁用！", page);
            }
            else
            {
                int index = 0;

                #region SSO

                if (isSSOLogin)
                {
                    // Int32.Parse throws FormatException on a non-numeric value, so an SSO caller
                    // must pass a number; -1 sends a student with several records to the switch
                    // page at the end.
                    index = Int32.Parse(redirectUrl);
                    redirectUrl = password;
                }

                #endregion

                StudentBaseInfo cStudent = user as StudentBaseInfo;

                // A student without an OpenStudentCardNo is reloaded from the database so the
                // later steps use the full record.
                if (string.IsNullOrEmpty(cStudent.OpenStudentCardNo))
                {
                    //从库里取最新的用户信息
                    cStudent = studLogic.GetById(cStudent);
                }

                bool isStudentSchoolValid = false;
                var customPage = (CustomPage)page;
                // The site entry is picked by the page's SettingID, so page must be a CustomPage
                // or the direct cast throws InvalidCastException.
                var site = PortalUtility.GetPortalConfigInstance().Sites[((CustomPage)page).SiteSetting.SettingID];
                isStudentSchoolValid = site.IsValidStudentSchool;

                //取得当前站点默认登陆页
                if (string.IsNullOrEmpty(redirectUrl))
                {
                    // An empty return address falls back to the current site's default page.
                    redirectUrl = PortalUtility.CurrentSiteDefaultPage;
                }
                else
                {
                    // Reverses the encoding done by ToLogin(): "$" back to "/" and "|" back to
                    // "&". Example: "Course$List.aspx?a=1|b=2" becomes "Course/List.aspx?a=1&b=2"
                    // before being made site-relative.
                    redirectUrl = redirectUrl.Replace("$", "/").Replace("|", "&");
                    redirectUrl = PortalUtility.GetSitePageUrl(redirectUrl);
                }

                //如果未找到环境则默认以当前环境来设置用户环境
                IEnvironment se = UserContext.CurrentUserContext.CurrentEnvironment;
                // All school records of the student go into session with index 0 selected before
                // the validation below, so later pages can switch between them.
                StudentSchoolInfoLogic stusLogic = new StudentSchoolInfoLogic();
                List<StudentSchoolInfo> stus = stusLogic.GetByStudentId(cStudent.StudentID);
                WebSession.StudentSchoolInfomationList = stus;
                WebSession.CurrentStudentSchoolInfomationIndex = 0;
                if (isStudentSchoolValid)
                {
                    string studyType = "";
                    foreach (StudentSchoolInfo loop in stus)
                    {
                        // se.Parm is a comma-separated code list with empty items dropped, and
                        // codes match ignoring case. Example: Parm "A,,B" gives {"A","B"}, and a
                        // record with code "a" matches "A".
                        string[] UniversityCodeList = se.Parm.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string str in UniversityCodeList)
                        {
                            if (loop.UniversityCode.Equals(str, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The break only leaves the inner code loop; the outer loop goes
                                // on, so when several records match, studyType holds the last
                                // match.
                                studyType = loop.StudyType;
                                break;
                            }
                        }
                    }

                    // No record belongs to a university of the current environment, so login is
                    // refused.
                    if (string.IsNullOrEmpty(studyType))
                    {
                        JsUtility.MessageBox("对不起，您目前不能登录此平台！原因：您没有购买任何课程！", page);
                        return;
                    }

                    // The role is built from the student's own RoleCode, set as both RoleCode and
                    // RoleMapCode, which the URL checks read later.
                    cStudent.MapRole = new Role();
                    cStudent.MapRole.RoleCode = cStudent.MapRole.RoleMapCode = cStudent.RoleCode;

                    if (stus.Count > 1)
                    {
                        // Only with school validation on and more than one record does the SSO
                        // index choose the current record; otherwise it stays 0.
                        WebSession.CurrentStudentSchoolInfomationIndex = index;
                    }
                }
                else
                {
                    cStudent.MapRole = new Role();
                    cStudent.MapRole.RoleCode = cStudent.MapRole.RoleMapCode = cStudent.RoleCode;
                }

                WebSession.CurrentUserType = cStudent.UserType;
                WebSession.Student = cStudent;
                // An SSO login with a chosen record switches the context to the environment of
                // that record's university; otherwise the current environment is kept.
                if (isSSOLogin && index != -1)
                    UserContext.SetCurrentUserContext(new UserContext(cStudent, new Site_EnvironmentLogic().GetEnvironmentByTypeParm("University", WebSession.StudentSchoolInfomation.UniversityCode)));
                else
                    UserContext.SetCurrentUserContext(new UserContext(cStudent, se));

                LoginLog();

                //如果用户拥有两个或两个以上学历重定向到选择学历页
                if ((isSSOLogin && index == -1 || (!isSSOLogin && index == 0)) &&
                    isStudentSchoolValid != false && WebSession.StudentSchoolInfomationList.Count > 1)
                {
                    // Reached when an SSO caller passed -1, or on any non-SSO login (index stays
                    // 0), with school validation on and two or more records. Example: a non-SSO
                    // student with records at two universities lands here instead of at
                    // redirectUrl.
                    HttpContext.Current.Response.Redirect(PortalUtility.GetSitePageUrl("StudentSchoolSwitch.aspx"));
                }
                else
                {
                    HttpContext.Current.Response.Redirect(redirectUrl);
                }
            }
        }

        /// <summary>
        /// 如果当前页面是门户平台子站点的页面，则跳转到各子站点的登录页面，并要求返回各子站点的默认页面
        /// 如果页面不是属于门户平台的子站点则直接重定向到老的登录页面
        /// </summary>
        public static void ToLogin()
        {
            //子站点进入则重定向到子站的登录页
            CustomPage customPage = HttpContext.Current.Handler as CustomPage;
            // Portal sub-site pages, handled by a CustomPage, send the user to that site's own
            // login page with the current address attached.
            if (customPage != null)
            {
                //得到子站点的登录页，从子站点的配置文件中得到
                string loginPage = PortalUtility.CurrentSiteLoginPage;
                // The raw address is made site-relative, then "/" becomes "$" and "&" becomes "|"
                // so it survives as one query value; PortalLogin reverses this. Example:
                // "Course/List.aspx?a=1&b=2" becomes "Course$List.aspx?a=1|b=2" before HtmlEncode.
                HttpContext.Current.Response.Redirect(string.Format("{0}?url={1}", loginPage, HttpUtility.HtmlEncode(PortalUtility.GetSitePageUrl(HttpContext.Current.Request.RawUrl).Replace("/", "$").Replace("&", "|"))));
            }
            else
            {
                // Outside the portal no return address is passed, so the login page gets an empty
                // URL parameter.
                ToLogin(null);
            }
        }

        /// <summary>
        /// 跳转到登录页,登录完成后跳到returnUrl路径
        /// </summary>
        /// <param name="returnUrl"></param>
        public static void ToLogin(string returnUrl)
        {
            //***如果session中有链接说明是由合作伙伴链接进来的，验证后跳转到对应的页面
            string partner = Convert.ToString(System.Web.HttpContext.Current.Session["loginURLFrom"]);

            //清空session
            System.Web.HttpContext.Current.Session.RemoveAll();

            // The partner address was read before RemoveAll above, because clearing the session
            // would lose it; when set, the user goes back to the partner's page instead of the
            // local login.
            if (string.IsNullOrEmpty(partner))
            {
                // A null returnUrl gives "~/Login.htm?URL=".
                System.Web.HttpContext.Current.Response.Redirect(string.Format("~/Login.htm?URL={0}", returnUrl));
            }
            else
            {
                System.Web.HttpContext.Current.Response.Redirect(partner);
            }
        }

        /// <summary>
        /// 跳转到合作伙伴登录页
        /// </summary>
        public static void ToPartnerLogin()
        {
            System.Web.HttpContext.Current.Response.Redirect("~/Partner/Login.htm");
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="redirectUrl"></param>
        /// <param name="page"></param>
        public static void Login(string userName, string password, string redirectUrl, Page page)
        {
            // Same argument guard as AdminLogin: empty input throws, wrong input only shows a
            // message.
            if (string.IsNullOrEmpty(userName))
                throw new ArgumentNullException("userName", "登录名为空！");
            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException("password", "密码为空！");

            UserInfoLogic userLogic = new UserInfoLogic();
            UserInfo user = userLogic.GetUserByLoginNameOrOSCN(userName);

            // When the user table has no match, the student check decides, with the same result
            // codes as in PortalLogin.
            if (user == null)
            {
                StudentBaseInfoLogic studLogic = new StudentBaseInfoLogic();
                StudentBaseInfo selStud;
                int chkResult = studLogic.CheckUserInfo(userName, out selStud);
                string sPartner;
                switch (chkResult)
                {
                    case 0:
                        JsUtility.MessageBox("用户名或密码错误！", page);

                        // Each failure path here repeats one pattern: show the message, read the
                        // partner address, clear the session, and send a user who came from a
                        // partner back to that partner page.
                        sPartner = Convert.ToString(System.Web.HttpContext.Current.Session["loginURLFrom"]);
                        System.Web.HttpContext.Current.Session.RemoveAll();
                        if (!string.IsNullOrEmpty(sPartner))
                        {
                            System.Web.HttpContext.Current.Response.Redirect(sPartner);
                        }

                        return;
                    case 1:
                        user = selStud;
                        break;
                    case 2:
                        JsUtility.MessageBox("登录失败，请重新登录或与管理员联系！", page);

                        sPartner = Convert.ToString(System.Web.HttpContext.Current.Session["loginURLFrom"]);
                        System.Web.HttpContext.Current.Session.RemoveAll();
                        if (!string.IsNullOrEmpty(sPartner))
                        {
                            System.Web.HttpContext.Current.Response.Redirect(sPartner);
                        }

                        return;
                }
            }

            if (user != null)
            {
                //兼容明文和密文 密码（老系统导入的密码是明文的，老师和学生的密码在密文和明文情况下都要可以登录）
                if (user.UserPassword == password || user.UserPassword == CrypProvider.Encryptor(password))
                {
                    // Only teacher, student and Elh types are handled; any other type passes the
                    // password test but gets no session data and no redirect.
                    switch (user.UserType)
                    {
                        case UserTypeEnum.Teacher:
                            TeacherSetInfoAndRedirect((TeacherBaseInfo)user, redirectUrl);
                            break;
                        case UserTypeEnum.Student:
                            StudentSetInfoAndRedirect((StudentBaseInfo)user, redirectUrl);
                            break;
                        case UserTypeEnum.Elh:
                            // Elh users share the student path; StudentSetInfoAndRedirect picks
                            // the hub page for them when they have no school records.
                            StudentSetInfoAndRedirect((StudentBaseInfo)user, redirectUrl);
                            break;
                    }
                }
                else
                {
                    JsUtility.MessageBox("用户名或密码错误！", page);

                    string sPartner = Convert.ToString(System.Web.HttpContext.Current.Session["loginURLFrom"]);
                    System.Web.HttpContext.Current.Session.RemoveAll();
                    if (!string.IsNullOrEmpty(sPartner))
                    {
                        System.Web.HttpContext.Current.Response.Redirect(sPartner);
                    }
                }
            }
        }

        /// <summary>
        /// Signs a student in after the password check: writes the student to session, sends anyone
        /// with an open re-registration to that page, otherwise picks a start page from the first
        /// school record's study type, or from the user type when there are no records, then checks
        /// password strength and navigates the top window there by script.
        /// </summary>
        public static void StudentSetInfoAndRedirect(StudentBaseInfo student, string url)
        {
            // Checks IsValid before anything is stored in session.
            ValidateUser(student);

            //将学生身份信息写到Session中
            WebSession.CurrentUserType = student.UserType;
            WebSession.Student = student;
            LoginLog();

            string locatingPage;

            //判断是否是重新报名的学生，权限也不要了，只有这个角色分支了
            StudentSchoolInfoLogic logic = new StudentSchoolInfoLogic();
            List<StudentSchoolInfo> list = logic.GetByStudentId(student.StudentID);
            WebSession.StudentSchoolInfomationList = list;

            if (list.Count > 0)
            {
                // Reused for each record; cleared and refilled with that record's StudentCode as
                // the only lookup parameter.
                Hashtable table = new Hashtable();
                int ii = 0;
                foreach (StudentSchoolInfo item in WebSession.StudentSchoolInfomationList)
                {
                    // Moves the session's current record to the one being checked; it is reset to
                    // 0 after the loop.
                    WebSession.CurrentStudentSchoolInfomationIndex = ii;
                    ii++;

                    table.Clear();
                    table.Add("StudentCode", item.StudentCode);

                    //专升本学生不是重修
                    if (item.StudentStyle != "01"
                        && item.StudentStyle != "02"
                        && item.StudentStyle != "03") continue;

                    // Only records whose StudentStyle is "01", "02" or "03" reach this point; a
                    // failed lookup skips the record rather than aborting the login.
                    DataTable RegInfo = null;
                    try
                    {
                        StudentInfoLogic StudLogic = new StudentInfoLogic();
                        RegInfo = StudLogic.GetAcademicYearRegInfo(table);
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    if (RegInfo.Rows.Count > 0)
                    {
                        // A re-registration case is a first row with PersonAcademicID 0 and
                        // IsRegTime 1. The role becomes "s" plus the study type, e.g. StudyType
                        // "02" gives "s02", and the redirect ends the request, so later records
                        // and the normal start page are never reached.
                        if (Convert.ToInt32(RegInfo.Rows[0]["PersonAcademicID"]) == 0
                            && Convert.ToInt32(RegInfo.Rows[0]["IsRegTime"]) == 1)
                        {
                            student.MapRole = new Role();
                            student.MapRole.RoleCode = student.MapRole.RoleMapCode = string.Format("s{0}", item.StudyType);
                            UserContext.SetCurrentUserContext(new UserContext(student, new Site_EnvironmentLogic().GetEnvironmentByTypeParm("University", item.UniversityCode)));
                            HttpContext.Current.Response.Redirect("StudentCenter/TeachingManage/StudentAcademicYearReg.aspx");
                        }
                    }
                }

                #region 循环选择默认的登录学历类型
                // After the loop the first record is made current again, so the start page is
                // chosen from list[0].
                WebSession.CurrentStudentSchoolInfomationIndex = 0;
                //页面转到对应的默认页面
                string studyType = WebSession.StudentSchoolInfomation.StudyType;

                student.MapRole = new Role();
                student.MapRole.RoleCode = student.MapRole.RoleMapCode = student.RoleCode;
                // The context environment is looked up by the first record's university code.
                UserContext.SetCurrentUserContext(new UserContext(student, new Site_EnvironmentLogic().GetEnvironmentByTypeParm("University", list[0].UniversityCode)));
                // Study types 04 and 05 and any unknown value throw instead of redirecting; only
                // 01, 02, 03 and 08 yield a page.
                switch (studyType)
                {
                    case "01":
                        locatingPage = "~/StudentCenter/Index.aspx";
                        break;
                    case "02":
                        //如果是成教学历 需要特殊处理功能菜单，暂不加该菜单处理它
                        string[] arr = System.Configuration.ConfigurationManager.AppSettings["VocationLCenterList"].ToString().Split(',');
                        locatingPage = "";
                        for (int j = 0; j < arr.Length; j++)
                        {
                            if (WebSession.StudentSchoolInfomation.LcenterCode == arr[j])
                            {
                                locatingPage = "~/VocationCenter/Index.aspx";
                            }
                        }
                        //首页
                        if (string.IsNullOrEmpty(locatingPage))
                            locatingPage = "~/VEStudentCenter/default.aspx";
                        // Study type 02 also records a login row with the user id, client IP and
                        // current time; Add and then SetUserLog both receive the same object.
                        Tb_e_UserLog userlog = new Tb_e_UserLog();
                        Tb_e_UserLogLogic log = new Tb_e_UserLogLogic();
                        userlog.UserID = WebSession.Student.UserID;
                        userlog.ClientIP = UserHelper.GetUserIp();
                        userlog.CreateTime = DateTime.Now;
                        log.Add(userlog);
                        log.SetUserLog(userlog);
                        break;
                    case "03":
                        locatingPage = "~/StudentCenter/p_learning/Index.aspx";
                        break;
                    case "04":
                        locatingPage = "~/StudentCenter/Index.aspx";
                        throw new Exception("首页未实现");
                    case "05":
                        locatingPage = "~/StudentCenter/Index.aspx";
                        throw new Exception("首页未实现");
                    case "08":
                        locatingPage = "~/StudentCenter/Index.aspx";
                        break;
                    default:
                        throw new Exception("用户身份错误");
                }
                #endregion

                //只有一个学历类型时，附加登录后的返回地址
                if (list.Count == 1)
                {
                    // With several records the return address is dropped, so such a student always
                    // starts at the chosen page.
                    if (!string.IsNullOrEmpty(url))
                        locatingPage += "?Url=" + url;
                }
            }
            else
            {
                // No school records: the context gets one placeholder environment with id 0 and an
                // empty parameter.
                UserContext.SetCurrentUserContext(new UserContext(student, new IEnvironment[] { new Site_Environment(0, "未指定高校", "University", "") }));
                //无学历信息是 为hubusers
                if (student.UserType == UserTypeEnum.Elh)
                {
                    locatingPage = "~/StudentCenter/E_Learning_Hub/Index.aspx";
                }
                else
                {
                    student.MapRole = new Role();
                    student.MapRole.RoleCode = student.MapRole.RoleMapCode = student.RoleCode;
                    // A non-Elh student without records becomes TempUser on the same object
                    // already stored in session above.
                    student.UserType = UserTypeEnum.TempUser;
                    locatingPage = "~/ECStudentCenter/default.aspx";
                }
            }

            #region 960模式
            //根据MIS发布的需求规范，学校应该从学校数据库取得是否是480分辨率显示系统，如果未来公司基础数据库能够取得则替换本功能
            if (!string.IsNullOrEmpty(WebUtility.ThemeStyle))
            {
                // Any non-empty ThemeStyle replaces every page chosen above, including the
                // vocation and hub pages.
                locatingPage = "~/StudentCenter/Index_480.aspx";
            }

            #endregion

            //学员登录，不检查是否是密文。
            //先检查是否登录密码安全策略，然后跳转。
            locatingPage = locatingPage.Replace("~", WebUtility.AppPath);
            // The path was made absolute first, e.g. AppPath "/lms" turns
            // "~/StudentCenter/Index.aspx" into "/lms/StudentCenter/Index.aspx", because it is
            // saved as TransferURL. A weak password makes Server.Transfer end this request before
            // the script below is written.
            ValidatePasswordSecurity(student, locatingPage);

            // Written as script so the whole window, not just a frame, navigates;
            // JavaScriptStringEncode escapes quotes so the address stays inside the string
            // literal.
            HttpContext.Current.Response.Write("<script>window.top.location = '" + HttpUtility.JavaScriptStringEncode(locatingPage) + "';</script>");
        }

        /// <summary>
        /// Signs a teacher in: the role comes from UserRoleCode, session and log are written, and
        /// the top window is sent by script to the teacher centre with the return address attached.
        /// </summary>
        public static void TeacherSetInfoAndRedirect(TeacherBaseInfo teacher, string url)
        {
            ValidateUser(teacher);

            teacher.MapRole = new Role();
            // string.Format with "{0}" turns a null UserRoleCode into an empty string rather than
            // null.
            teacher.MapRole.RoleMapCode = teacher.MapRole.RoleCode = string.Format("{0}", teacher.UserRoleCode);

            //将教师身份信息写到Session中
            WebSession.CurrentUserType = teacher.UserType;
            WebSession.Teacher = teacher;
            LoginLog();

            //页面转到对应的默认页面
            string locatingPage = "~/TeacherCenter/Index.aspx";
            // Example: url "Course.aspx" gives "~/TeacherCenter/Index.aspx?Url=Course.aspx" before
            // the AppPath replacement.
            if (!string.IsNullOrEmpty(url))
                locatingPage += "?Url=" + url;
            locatingPage = locatingPage.Replace("~", WebUtility.AppPath);

            // Teachers always get the placeholder environment with id 0.
            UserContext.SetCurrentUserContext(new UserContext(teacher, new IEnvironment[] { new Site_Environment(0, "未指定高校", "University", "") }));
            HttpContext.Current.Response.Write("<script>window.top.location = '" + HttpUtility.JavaScriptStringEncode(locatingPage) + "';</script>");
        }

        /// <summary>
        /// Only inspects IsValid; a value of 0 shows the disabled-account page, any other value
        /// returns with no effect.
        /// </summary>
        public static void ValidateUser(UserInfo user)
        {
            if (user.IsValid == 0)
            {
                WebUtility.ShowMessagePage("用户帐号已禁用！");
            }
        }
        /// <summary>
        /// 验证密码是否满足强度要求
        /// </summary>
        public static void ValidatePasswordSecurity(UserInfo user, string returnUrl)
        {
            // The configured visitor account is exempt from the strength rule.
            if (user.LoginName == ConfigurationManager.AppSettings["VisitorName"])
            {
                return;
            }
            else
            {
                string locatingPage = "~/SetPassword.aspx";

                Regex objRegex = new Regex(WebUtility.UserPasswordMinStrengthRegExpression);
                // The stored password is decrypted and tested against the configured
                // minimum-strength pattern; Match succeeds if any part of the text matches, so the
                // pattern has to be anchored to test the whole password.
                Match objMatch = objRegex.Match(CrypProvider.Decryptor(user.UserPassword));
                if (!objMatch.Success)
                {
                    // The destination is saved first because Server.Transfer ends this request and
                    // the caller's own navigation never runs.
                    WebUtility.TransferURL = returnUrl;
                    HttpContext.Current.Server.Transfer(locatingPage);
                }
            }
        }
        /// <summary>
        /// Portal, student and teacher logins are all logged with the AdminLogin event and the
        /// session id as the message text.
        /// </summary>
        private static void LoginLog()
        {
            LogHelper.WriteBusinessLog(LogEventEnum.AdminLogin, "Login", string.Format("SessionID: {0}", HttpContext.Current.Session.SessionID));
        }

        #endregion

        /// <summary>
        /// 检查登陆状态
        /// </summary>
        /// <param name="userType">用户身份要求，Student|Teacher|Any</param>
        /// <param name="returnURL"></param>
        public static void RequireLoggedin(UserTypeCheckEnum userType, string returnURL)
        {
            // An Anonym type is treated as not logged in and sent to the login page.
            UserTypeEnum currentUserType = WebSession.CurrentUserType;

            //  验证当前用户是否已经登录？
            if (currentUserType == UserTypeEnum.Anonym)
            {
                HttpContext.Current.Response.Redirect("~/Login.htm");
            }
            else
            {
                //  验证当前用户身份是否符合要求
                if ((userType == UserTypeCheckEnum.TeacherRequired || userType == UserTypeCheckEnum.Teacher)
                    && currentUserType != UserTypeEnum.Teacher)
                {
                    // The checks below are independent, and several may fire for one call.
                    // Example: TeacherRequired or Teacher with a Student session shows this
                    // message.
                    WebUtility.ShowMessagePage("您没有操作此项功能的权限（身份类型不符）！");
                }
                if (userType == UserTypeCheckEnum.StudentRequired
                    && currentUserType != UserTypeEnum.Student)
                {
                    WebUtility.ShowMessagePage("您没有操作此项功能的权限（身份类型不符）！");
                }
                if (userType == UserTypeCheckEnum.ElhStudentRequired
                    && currentUserType != UserTypeEnum.Elh)
                {
                    WebUtility.ShowMessagePage("您没有操作此项功能的权限（身份类型不符）！");
                }

                if (userType == UserTypeCheckEnum.StudentOrElhStudentRequired
                    && currentUserType != UserTypeEnum.Student
                    && currentUserType != UserTypeEnum.Elh)
                {
                    WebUtility.ShowMessagePage("您没有操作此项功能的权限（身份类型不符）！");
                }

                if (userType == UserTypeCheckEnum.StudentOnly
                    && currentUserType != UserTypeEnum.Student)
                {
                    WebUtility.ShowMessagePage("您没有操作此项功能的权限（身份类型不符）！");
                }
                //学生、开放平台用户：教师与合作伙伴以外的各类学生用户
                if ((userType == UserTypeCheckEnum.Student || userType == UserTypeCheckEnum.OpenUser)
                    && (currentUserType == UserTypeEnum.Teacher || currentUserType == UserTypeEnum.Partner))
                {
                    // Student and OpenUser accept every logged-in type except Teacher and Partner,
                    // so an Elh or TempUser session passes.
                    WebUtility.ShowMessagePage("您没有操作此项功能的权限（身份类型不符）！");
                }
                if (userType == UserTypeCheckEnum.AllStudentAndTeacher
                    && currentUserType == UserTypeEnum.Partner)
                {
                    // AllStudentAndTeacher refuses only Partner sessions.
                    WebUtility.ShowMessagePage("您没有操作此项功能的权限（身份类型不符）！");
                }

                //验证成功——进到目标页面
            }
        }

        public static void RequireLoggedin(UserTypeCheckEnum userType)
        {
            RequireLoggedin(userType, null);
        }

        public static void RequireLoggedin()
        {
            // AnyLoggedInUser matches none of the type checks, so only the anonymous test applies.
            RequireLoggedin(UserTypeCheckEnum.AnyLoggedInUser);
        }


        /// <summary>
        /// 检查教师角色，通常在RequireLoggedin()之后执行。
        /// </summary>
        /// <param name="teacherRole">角色要求。</param>
        /// <param name="returnURL"></param>
        public static void RequireTeacherRole(UserRoleCheckEnum teacherRole,
            string returnURL)
        {
            // The teacher-type check runs first, before WebSession.Teacher is read.
            RequireLoggedin(UserTypeCheckEnum.TeacherRequired);
            string roleCode = WebSession.Teacher.UserRoleCode;
            // Only AdminRequired is checked and it needs role code "01"; any other teacherRole
            // value lets every teacher through.
            if (teacherRole == UserRoleCheckEnum.AdminRequired
                && roleCode != "01")
            {
                WebUtility.ShowMessagePage("您没有操作此项功能的权限（角色不符）！");
            }
        }

        public static void RequireTeacherRole(UserRoleCheckEnum teacherRole)
        {
            RequireTeacherRole(teacherRole, null);
        }

        /// <summary>
        /// 合作伙伴登录
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="redirectUrl"></param>
        /// <param name="page"></param>
        public static void PartnerLogin(string userName, string password, string redirectUrl, Page page)
        {
            if (string.IsNullOrEmpty(userName))
                throw new ArgumentNullException("userName", "登录名为空！");
            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException("password", "密码为空！");

            PartnerUserInfoLogic userLogic = new PartnerUserInfoLogic();
            // The first query uses the password as typed; if no row comes back, the encrypted form
            // is tried, so partner accounts work with either stored form.
            DataTable dt = userLogic.PartnerUserLogin(userName, password);

            //验证合作伙伴密码的明文和密文两种情况
            PartnerUser user = new PartnerUser();
            if (dt.Rows.Count > 0)
            {
                user.LoginName = userName;
                // The stored Password is the form that matched: as typed here, encrypted in the
                // branch below.
                user.Password = password;
                user.CooperatorName = dt.Rows[0]["Cooperatorname"].ToString();
                user.CooperatorCode = dt.Rows[0]["CooperatorCode"].ToString();
            }
            else
            {
                dt = userLogic.PartnerUserLogin(userName, CrypProvider.Encryptor(password));
                if (dt.Rows.Count > 0)
                {
                    user.LoginName = userName;
                    user.Password = CrypProvider.Encryptor(password);
                    user.CooperatorName = dt.Rows[0]["Cooperatorname"].ToString();
                    user.CooperatorCode = dt.Rows[0]["CooperatorCode"].ToString();
                }
                else
                {
                    JsUtility.MessageBox("用户名或密码错误！", page);
                    return;
                }
            }

            //将合作伙伴信息写到Session中
            WebSession.Partner = user;
            // A Partner type is what RequireLoggedin refuses for the student and all-user checks.
            WebSession.CurrentUserType = UserTypeEnum.Partner;

            string locatingPage = "~/Partner/Default.aspx";

            locatingPage = locatingPage.Replace("~", WebUtility.AppPath);
            // Navigates the top window by script, as the student and teacher paths do.
            HttpContext.Current.Response.Write("<script>window.top.location = '" + locatingPage + "';</script>");
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="IsAbandon"></param>
        public static void Logout(bool IsAbandon)
        {
            // RemoveAll clears every value but keeps the session id; Abandon also ends the session
            // once the request finishes.
            HttpContext.Current.Session.RemoveAll();

            if (IsAbandon)
            {
                HttpContext.Current.Session.Abandon();
            }
        }

        /// <summary>
        /// 退出登陆
        /// 如果session中有partner链接，则跳转到该链接
        /// 否则跳到默认登录界面
        /// </summary>
        /// <param name="returnURL"></param>
        public static void Logout(string returnURL)
        {
            //如果是在厂商合作系统登录的
            string sPartner = Convert.ToString(System.Web.HttpContext.Current.Session["loginURLFrom"]);

            // The partner address is read and the logout logged before the session is cleared,
            // since both read session data.
            LogoutLog();
            Logout(true);
            CustomPage customPage = HttpContext.Current.Handler as CustomPage;
            //跳转到不同门户的登录页
            if (customPage != null)
            {
                // Portal pages go to the site's default page; the partner address is only used
                // outside the portal.
                HttpContext.Current.Response.Redirect(PortalUtility.CurrentSiteDefaultPage);
            }
            else
            {
                if (string.IsNullOrEmpty(sPartner))
                {
                        HttpContext.Current.Response.Redirect("~/Login.htm");
                    
                }
                else
                {
                    HttpContext.Current.Response.Redirect(sPartner);
                }
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="returnURL"></param>
        public static void PartnerLogout(string returnURL)
        {
            LogoutLog();
            Logout(true);
            HttpContext.Current.Response.Redirect(returnURL);
        }

        public static void LogoutToLogin()
        {
            Logout(null);
        }

        /// <summary>
        /// 退出并关闭窗口，通常用于弹出窗口的退出模式
        /// </summary>
        public static void LogoutAndClose(Page page)
        {
            Logout(null);
            JsUtility.CloseWindow(page);
        }

        private static void LogoutLog()
        {
            // Logout events use AdminLogout for every user type, just as LoginLog uses one event
            // for all logins.
            LogHelper.WriteBusinessLog(LogEventEnum.AdminLogout, "Logout", string.Format("SessionID: {0}", HttpContext.Current.Session.SessionID));
        }

        #region 教师权限控制
        /// <summary>
        /// 教师界面访问权限验证。
        /// </summary>
        /// <param name="PageContext">访问页面的Page对象，用于取得页面路径</param>
        [Obsolete("此方法已废弃，请调用：IsAllowTeacherAccessURL(System.Web.UI.Page PageContext)")]
        public static void TeacherPagePowerCheck(Page PageContext)
        {
            // Only teacher sessions are checked; every other type passes.
            if (WebSession.CurrentUserType == UserTypeEnum.Teacher)
            {
                string roleCode = WebSession.Teacher.UserRoleCode;
                // The application path is removed so paths match the stored form. Example: AppPath
                // "/lms" and Request.Path "/lms/TeacherCenter/Index.aspx" give
                // "/TeacherCenter/Index.aspx".
                string strPath = WebUtility.AppPath == "" ? PageContext.Request.Path : PageContext.Request.Path.Replace(WebUtility.AppPath, "");
                // Single quotes are doubled for DataTable.Select filter syntax, so "/a'b.aspx"
                // becomes "/a''b.aspx" inside the quoted filter.
                string filterPath = strPath.Replace("'", "''");

                SecurityLogic roleLogic = new SecurityLogic();
                //JX下级角色不应该能访问管理员页面
                DataTable dtUrl = roleLogic.GetPageUrls();
                DataRow[] drsUrl = dtUrl.Select("PageUrl ='" + filterPath + "'");

                // A page absent from the full URL table is open to all teachers; only listed pages
                // must also appear in the role's list.
                if (drsUrl.Length > 0)
                {
                    DataTable dt = roleLogic.GetPageUrlByRole(roleCode);

                    drsUrl = dt.Select("PageUrl ='" + filterPath + "'");
                    if (drsUrl.Length == 0)
                    {
                        throw new PageNotAuthorizedException();
                    }
                }
            }
        }

        #region 教师权限控制新处理

        /// <summary>
        /// 强力检查教师权限，失败即抛出异常，通常用于ControlModule的管理器中。
        /// 即判断当前会话用户对该网页路径是否有访问的权限。
        /// </summary>
        /// <param name="PageContext">访问页面的Page对象，用于取得页面路径</param>
        public static void IsAllowTeacherAccessURL(Page PageContext)
        {
            if (WebSession.CurrentUserType == UserTypeEnum.Teacher)
            {
                string roleCode = WebSession.Teacher.UserRoleCode;
                string strPath = WebUtility.AppPath == "" ? PageContext.Request.Path : PageContext.Request.Path.Replace(WebUtility.AppPath, "");

                // Uses RoleLogic.UrlMatch rather than plain equality; a page matching no
                // registered address returns without a role check.
                if (!Array.Exists(pageUrlLogic.GetAllRegisterUrls(), item => RoleLogic.UrlMatch(item, strPath)))
                {
                    return;
                }

                // A registered page the role may not open throws PageNotAuthorizedException for
                // the caller to handle.
                if (!m_SecurityLogic.IsAllowAccessURL(roleCode, strPath))
                {
                    throw new PageNotAuthorizedException();
                }
            }
        }

        /// <summary>
        /// 判断当前教师会话用户是否具有访问指定的课程的权限。
        /// </summary>
        /// <param name="courseId">课程编号。</param>
        public static void TeacherCourseAuthenticate(int courseId)
        {
            // Reads the teacher id from session, so a teacher must be signed in.
            TeacherCourseAuthenticate(WebSession.Teacher.TeacherID, courseId);
        }

        /// <summary>
        /// 判断指定的教师是否有访问指定的课程的权限。
        /// </summary>
        /// <param name="teacherId">教师编号。</param>
        /// <param name="courseId">课程编号。</param>
        private static void TeacherCourseAuthenticate(int teacherId, int courseId)
        {
            BusinessLogic.TeacherCourse.TeacherCourseLogic logic = new TALRENIX.LMS.BusinessLogic.TeacherCourse.TeacherCourseLogic();
            // IsValidCourse returning 0 means no access; any other value passes.
            if (logic.IsValidCourse(teacherId, courseId) == 0)
            {
                throw new BusinessLogic.TeacherCourse.Exceptions.TeacherCourseNotAuthorizedException(courseId);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 强力检查当前会话用户权限，失败即抛出异常，通常用于ControlModule的管理器中。
        /// 即判断当前会话用户对该网页路径是否有访问的权限。
        /// </summary>
        /// <param name="PageContext">访问页面的Page对象，用于取得页面路径</param>
        public static void IsAllowUserAccessURL(Page PageContext)
        {
            // Works for any user type by reading the role's RoleMapCode, which the login methods
            // above set equal to RoleCode.
            string roleCode = WebSession.User.MapRole.RoleMapCode;
            string strPath = WebUtility.AppPath == "" ? PageContext.Request.Path : PageContext.Request.Path.Replace(WebUtility.AppPath, "");

            if (!Array.Exists(pageUrlLogic.GetAllRegisterUrls(), item => RoleLogic.UrlMatch(item, strPath)))
            {
                return;
            }

            if (!m_SecurityLogic.IsAllowAccessURL(roleCode, strPath))
            {
                throw new PageNotAuthorizedException();
            }
        }
        #region 获取MD5加密密码
        /// <summary>
        /// Hashes the text with MD5 after encoding it with the system default code page, so
        /// non-ASCII input hashes differently on servers with other locales; returns 32 lower-case
        /// hex characters.
        /// </summary>
        public static string MD5(string str)
        {
            byte[] b = Encoding.Default.GetBytes(str);
            b = new MD5CryptoServiceProvider().ComputeHash(b);
            string ret = "";
            for (int i = 0; i < b.Length; i++)
                ret += b[i].ToString("x").PadLeft(2, '0');
            return ret;
        }

        public static string MD516(string str)
        {
            // Takes characters 8 to 23 of the 32-character hex string, the middle 16.
            return MD5(str).Substring(8, 16);
        }

        #endregion

        #region 匿名用户

        /// <summary>
        /// Cached for the whole process and shared by every caller; GetAnonymUser creates it on
        /// first use.
        /// </summary>
        private static UserInfo AnonymUser = null;

        /// <summary>
        /// 取得匿名用户信息
        /// </summary>
        /// <returns></returns>
        public static UserInfo GetAnonymUser()
        {
            // Callers receive the same instance each time, so a change made by one is seen by all.
            if (AnonymUser == null)
            {
                AnonymUser = new UserInfo();
                AnonymUser.LoginName = "anonym";
                AnonymUser.RealName = "匿名用户";
                // RoleID 0 with code "00" in both code fields marks the anonymous role.
                AnonymUser.MapRole = new Role();
                AnonymUser.MapRole.RoleID = 0;
                AnonymUser.MapRole.RoleMapCode = "00";
                AnonymUser.MapRole.RoleCode = "00";
            }
            return AnonymUser;
        }

        /// <summary>
        /// 取得模拟用户信息
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="realName"></param>
        /// <param name="roleCode"></param>
        /// <returns></returns>
        public static UserInfo GetImpersonatePortalUser(string loginName, string realName, string roleCode)
        {
            UserInfo impersonatedUser = new UserInfo();
            // Empty inputs fall back to defaults: login name "Impersonater", empty real name, role
            // code "01".
            impersonatedUser.LoginName = String.IsNullOrEmpty(loginName) ? "Impersonater" : loginName;
            impersonatedUser.RealName = String.IsNullOrEmpty(realName) ? "" : realName;
            impersonatedUser.MapRole = new Role();
            impersonatedUser.MapRole.RoleID = 0;
            impersonatedUser.MapRole.RoleMapCode = String.IsNullOrEmpty(roleCode) ? "01" : roleCode;
            impersonatedUser.MapRole.RoleCode = impersonatedUser.MapRole.RoleMapCode;
            // RealName is rebuilt with the role code. Example: realName null and roleCode null
            // give "模拟用户-(rolecode=01)".
            impersonatedUser.RealName = string.Format("模拟用户-{0}(rolecode={1})", impersonatedUser.RealName, impersonatedUser.MapRole.RoleCode);
            return impersonatedUser;
        }

        /// <summary>
        /// 设置调试用户Session对象
        /// </summary>
        /// <param name="UserName">调试用户登录名</param>
        public static void SetSessionByUserName(string UserName)
        {
            UserInfoLogic userLogic = new UserInfoLogic();
            UserInfo user = userLogic.GetUserByLoginNameOrOSCN(UserName);
            
            // The direct cast on the next line throws InvalidCastException if the loaded user is
            // not a StudentBaseInfo.
            WebSession.CurrentUserType = user.UserType;
            WebSession.Student = (StudentBaseInfo)user;
            StudentSchoolInfoLogic stus = new StudentSchoolInfoLogic();
            // Records are loaded by UserID and the first is made current.
            List<StudentSchoolInfo> list = stus.GetByStudentId(user.UserID);
            WebSession.StudentSchoolInfomationList = list;
            WebSession.CurrentStudentSchoolInfomationIndex = 0;
        }

        #endregion

        #region Code
        public static int ValidNumberMaxLength
        {
            get
            {
                // Fixed upper bound offered to callers for captcha length.
                return 10;
            }
        }

        public static int ValidNumberMinLength
        {
            get
            {
                // Fixed lower bound offered to callers for captcha length.
                return 1;
            }
        }

        /// <summary>
        /// Builds length random decimal digits from a cryptographic generator, each a 32-bit value
        /// modulo 10. Example: four bytes forming 4000000007 give digit 7. Length 0 returns an
        /// empty string.
        /// </summary>
        public static string CreateValidateNumber(int length)
        {
            int[] resultArray = new int[length];

            string result = "";
            byte[] buffer = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < length; i++)
                {
                    rng.GetBytes(buffer);
                    resultArray[i] = (int)(BitConverter.ToUInt32(buffer, 0) % 10);
                }
            }

            for (int i = 0; i < length; i++)
            {
                result += resultArray[i].ToString();
            }
            return result;
        }


        /// <summary>
        /// 生成图片验证码
        /// </summary>
        /// <param name="bitCount">验证码字符数</param>
        public static void CreateValidateGraphic(Page containsPage, int bitCount)
        {
            // Fewer than four characters are raised to four.
            if (bitCount < 4) bitCount = 4;

            string validateNumber = CreateValidateNumber(bitCount);
            // Width is 12.5 pixels per character rounded up, height 22. Example: 4 characters give
            // 50, 5 give 63.
            System.Drawing.Bitmap image = new System.Drawing.Bitmap((int)Math.Ceiling(bitCount * 12.5), 22);
            Graphics g = Graphics.FromImage(image);

            try
            {
                //生成随机生成器
                Random random = new Random();

                //清空图片背景色
                g.Clear(Color.White);

                //画图片的背景噪音线
                for (int i = 0; i < 30; i++)
                {
                    // System.Random only drives the noise lines and dots; the digits come from
                    // CreateValidateNumber.
                    int x1 = random.Next(image.Width);
                    int x2 = random.Next(image.Width);
                    int y1 = random.Next(image.Height);
                    int y2 = random.Next(image.Height);

                    g.DrawLine(new Pen(Color.Silver), x1, y1, x2, y2);
                }

                Font font = new System.Drawing.Font("Arial", 12, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));
                // Gradient from blue to dark red across the whole image, angled at 1.2 degrees.
                System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height),
                 Color.Blue, Color.DarkRed, 1.2f, true);
                g.DrawString(validateNumber, font, brush, 3, 2);


                //保存要验证的验证码在会话中……
                containsPage.Session[ValidateCodeSessionKey] = validateNumber;

                //添加噪点
                for (int i = 0; i < 200; i++)
                {
                    // 200 random pixels in random ARGB colours, drawn after the text so they also
                    // cover the digits.
                    int x = random.Next(image.Width);
                    int y = random.Next(image.Height);

                    image.SetPixel(x, y, Color.FromArgb(random.Next()));
                }

                //画图片的边框线
                g.DrawRectangle(new Pen(Color.Silver), 0, 0, image.Width - 1, image.Height - 1);

                // Encoded to JPEG in memory first so the bytes can be written after the page
                // output is cleared.
                MemoryStream ms = new MemoryStream();
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);

                //清空原来的Html……
                containsPage.Response.Clear();
                containsPage.Response.ContentType = "image/jpeg";
                // Response.Clear above drops any page HTML, so the response holds only the image;
                // the code was stored in session beforehand so ValidateCode can compare it on the
                // next request.
                containsPage.Response.BinaryWrite(ms.ToArray());
            }
            finally
            {
                // Both GDI objects are released even when drawing or saving throws.
                g.Dispose();
                image.Dispose();
            }
        }

        public static int GetImageWidth(int validateNumLength)
        {
            // Truncates rather than rounding up. Example: 5 characters give 62.
            return (int)(validateNumLength * 12.5);
        }

        public static double GetValidNumberImageHeight()
        {
            // Fixed value, independent of the code length.
            return 22.5;
        }

        #region 成员属性

        /// <summary>
        /// Session key shared by CreateValidateGraphic, which writes it, and ValidateCode, which
        /// reads it.
        /// </summary>
        private static string ValidateCodeSessionKey = "_PageValidateNumber";

        /// <summary>
        /// 取得当前生成的验证码验证字符串
        /// </summary>
        public static string ValidateCode
        {
            get
            {
                // Returns null when no captcha has been generated in this session, since a missing
                // session key reads as null.
                return (string)HttpContext.Current.Session[SecurityUtility.ValidateCodeSessionKey];
            }
        }
        #endregion


        #endregion
    }
}
