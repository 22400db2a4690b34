/*
 * Provides a page base that, during PreInit, resolves the site from the request host, loads its
 * settings, makes sure a session user context exists (creating an anonymous one on public pages)
 * and picks the master page; during PreRender it adds the site's stylesheets, title and meta tags
 * to the header. Subclasses steer this by overriding the IsPublicPage, IsWebPartPage,
 * IsEnableViewState and IsSmartNavigation flags. CourseWareInterface holds static helpers that
 * build HTML anchor tags linking the current session user to external courseware or simulation
 * pages, and most of them return an empty string when the course or user does not qualify. Those
 * helpers read WebSession.User and, for students, WebSession.StudentSchoolInfomation, so they need
 * a logged-in session.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Site;
using System.IO;

namespace TALRENIX.LMS.WebBase
{
    /// <summary>
    /// 自定义页面(该页面处理基本了的页面浏览顺序控制、模版处理及一些安全处理等)
    /// </summary>
    public class CustomPage : BasePage
    {
        /// <summary>
        /// These are static, so one instance of each logic object serves every page and request of
        /// this type.
        /// </summary>
        private static Site_SettingLogic SettingLogic = new Site_SettingLogic();
        private static Site_TemplateLogic TemplateLogic = new Site_TemplateLogic();
        private static Site_StyleLogic StyleLogic = new Site_StyleLogic();
        private static Site_EnvironmentLogic EnvLogic = new Site_EnvironmentLogic();//环境配置信息类
        /// <summary>
        /// Read once, when the type is first used; later portal configuration changes are not
        /// reflected in this field.
        /// </summary>
        private static PortalConfig portalConfig = PortalUtility.GetPortalConfigInstance();
        /// <summary>
        /// Filled in OnPreInit from the site matched to the request host; it is null until then, so
        /// SiteSetting must not be read earlier.
        /// </summary>
        private Site_Setting m_Site_Setting;

        public CustomPage()
        {
        }
        /// <summary>
        /// 当前页面是否为webpart页面
        /// </summary>
        protected virtual bool IsWebPartPage
        {
            get
            {
                // Defaults to true, so unauthenticated requests get the personalization auth
                // cookie in OnPreInit unless a subclass returns false.
                return true;
            }
        }
        /// <summary>
        /// 当前页面是否为共用页面
        /// </summary>
        protected virtual bool IsPublicPage
        {
            get
            {
                // Defaults to false: pages require a non-anonymous login unless a subclass opts in
                // as public.
                return false;
            }
        }
        /// <summary>
        /// 指定页面是否为功能模版页面
        /// </summary>
        public virtual bool IsFunctionTemplate
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 指示页面是否支持状态维护跟踪机制
        /// </summary>
        protected virtual bool IsEnableViewState
        {
            get
            {
                // Public pages default to having no view state; admin sessions override this in
                // OnInit.
                return !IsPublicPage;
            }
        }
        /// <summary>
        /// 指示是否启用IE5及以后的IE版本时，浏览器将记录页面请求和状态信息一遍下次回发时刷新页面后恢复浏览位置
        /// </summary>
        protected virtual bool IsSmartNavigation
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// PreInit事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreInit(EventArgs e)
        {
            // 检查站点是否存在
            int siteId = portalConfig.getSiteIDByHost(Request.Url.Host, true);
            // Zero is treated as no matching site, and the request stops here with an exception.
            if (siteId == 0)
            {
                throw new Exception("对不起，你访问的站点不存在！");
            }
            // 初始化站点配置信息
            m_Site_Setting = SettingLogic.GetById(siteId);

            // A session context must exist before the role check below reads CurrentUserContext.
            if (!UserContext.IsExistUserContext)
            {
                if (!IsPublicPage)
                {
                    SecurityUtility.ToLogin();
                }
                else
                {
                    // 获取站点环境配置信息
                    IEnvironment env = EnvLogic.GetById(m_Site_Setting.SiteID);
                    // Public pages get an anonymous context bound to the site's environment, so
                    // later code can read UserInfo without a login.
                    IUserContext anoymUserContext = new UserContext(SecurityUtility.GetAnonymUser(), new IEnvironment[] { env });
                    UserContext.SetCurrentUserContext(anoymUserContext);
                }
            }

            // 指定母板页
            this.Page.MasterPageFile = TemplateLogic.GetById(SiteSetting.TemplateID).Path;

            //非公共页面以登录可访问
            if (!IsPublicPage)
                if (UserContext.CurrentUserContext.UserInfo.MapRole.RoleCode == "00")
                {
                    // Catches the case where a visit to a public page left an anonymous context in
                    // session: that context passes the existence check above but is rejected here
                    // on a private page.
                    SecurityUtility.ToLogin();
                }

            // Unauthenticated requests to web part pages are signed in under one fixed forms-auth
            // name, so every such visitor shares that identity; authenticated requests and pages
            // that are not web part pages skip this.
            if (!Request.IsAuthenticated && IsWebPartPage)
            {
                // The second argument makes the cookie persistent, so it outlives the browser
                // session.
                FormsAuthentication.SetAuthCookie("PersonalizationImpersonUser", true);
                // Only GET is redirected, so the reloaded request carries the new cookie; a POST
                // continues unauthenticated for this request and keeps its form data.
                if (Request.RequestType.Equals("GET", StringComparison.InvariantCultureIgnoreCase))
                {
                    Response.Redirect(PortalUtility.GetSitePageUrl(Request.RawUrl));//重定向
                }
            }

            // Base PreInit runs last, after the master page is chosen; ASP.NET accepts
            // MasterPageFile changes only up to PreInit.
            base.OnPreInit(e);
        }



        /// <summary>
        /// Init事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            // Admin sessions always keep view state on, overriding the page's IsEnableViewState
            // choice.
            if (!AdminContext.IsAdminLogin)
            {
                this.EnableViewState = IsEnableViewState;
            }
            else
            {
                this.EnableViewState = true; //管理员
            }
            // Scroll position is kept across postbacks only when a subclass returns true from
            // IsSmartNavigation.
            this.Page.MaintainScrollPositionOnPostBack = IsSmartNavigation;

            base.OnInit(e);
        }

        /// <summary>
        /// PreRender事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
        {
            //添加样式及母板页中的动态元素
            Literal literal = new Literal();
            // The portal stylesheet is added before the site style, so the site style's rules win
            // where the two overlap.
            literal.Text = string.Format("<link href='{0}' type='text/css' rel='stylesheet' />", string.Format("{0}/Portal/MasterPages/Css/Portal.css", WebUtility.AppPath));
            Header.Controls.Add(literal);
            literal = new Literal();
            // Each "~" in the stored path is replaced with the application path; for example,
            // "~/Styles/a.css" with AppPath "/lms" becomes "/lms/Styles/a.css".
            literal.Text = string.Format("<link href='{0}' type='text/css' rel='stylesheet' />", StyleLogic.GetById(SiteSetting.StyleID).Path.Replace("~", WebUtility.AppPath));
            Header.Controls.Add(literal);
            // The site title is appended after one space; for example, page title "Courses" and
            // site title "Portal" give "Courses Portal".
            Title = string.Format("{0} {1}", Title, SiteSetting.Title);
            // The icon, description and extra meta tags are each emitted only when their setting
            // is non-empty.
            if (!string.IsNullOrEmpty(SiteSetting.IconUrl))
            {
                literal = new Literal();
                literal.Text = string.Format("<link rel='shortcut icon' href='{0}' />", SiteSetting.IconUrl.Replace("~", WebUtility.AppPath));
                Header.Controls.Add(literal);
            }
            if (!string.IsNullOrEmpty(SiteSetting.Description))
            {
                literal = new Literal();
                literal.Text = string.Format("<meta name='description' content='{0}' />", SiteSetting.Description);
                Header.Controls.Add(literal);
            }
            if (!string.IsNullOrEmpty(SiteSetting.Metas))
            {
                literal = new Literal();
                // Metas is raw markup written into the head as it is, so it may hold several tags.
                literal.Text = SiteSetting.Metas;
                Header.Controls.Add(literal);
            }

            base.OnPreRender(e);
        }
        /// <summary>
        /// 当前站点描述对象
        /// </summary>
        public Site_Setting SiteSetting
        {
            get { return m_Site_Setting; }
        }
    }
    /// <summary>
    /// 课程数字化接口
    /// </summary>
    public class CourseWareInterface
    {
        /// <summary>
        /// Course ID list cached from configuration: it is loaded on the first GetCourseWareByDCYG
        /// call and kept while the app domain lives, so later config edits are not picked up.
        /// </summary>
        private static string[] UniversityCourseIDs = null;

        #region 课程数字化 对外方法
        /// <summary>
        /// 获得动财的课件超链
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public static string GetDCCourseWareHyLink(int CourseID)
        {
            string CourseTitle = string.Empty;
            // Only course 37119 yields a link; any other ID returns the empty string.
            switch (CourseID)
            {
                //平台上 统考英语辅导 课程ID
                case 37119:
                    CourseTitle = GetCourseWareByDC();
                    break;

                default:
                    break;
            }
            return CourseTitle;
        }
        /// <summary>
        /// 判断课程是否存在课件，并且课件名称和课程名称一致
        /// </summary>
        /// <returns></returns>
        private static string GetCourseWareByDC()
        {

            // Requires a logged-in session user; the login name is URL-encoded before it is both
            // placed in the query and hashed.
            UserInfo user = WebSession.User;
            string hyurl = "http://english.coursewarepartner.example/english/wdcRegistration/validateDate";
            string key = "YOUR_COURSEWARE_KEY";
            string schoolid = "YOUR_SCHOOL_ID";
            string lessionid = "YOUR_LESSION_ID";
            string mode = "1";
            string username = System.Web.HttpUtility.UrlEncode(user.LoginName);
            string returnurl = "http://learn.portal.example/Interface/CourseWare/zjenauth.aspx";
            // The order id is the current local time to the second (14 digits) plus the fixed
            // suffix "0001", giving 18 characters, so two calls in the same second produce the
            // same id.
            string oid = DateTime.Now.ToString("yyyyMMddHHmmss") + "0001";
            string strFormat = "{0}{1}{2}{3}{4}{5}";
            // The signature is MD5 over key, school id, lesson id, encoded user name, order id and
            // return URL, joined in that order with no separators; mode is sent but not signed.
            string str = SecurityUtility.MD5(string.Format(strFormat, key, schoolid, lessionid, username, oid, returnurl));
            string courseName = "统考英语辅导";
            string webReaderUrl = "{0}?schoolid={1}&lessionid={2}&mode={3}&username={4}&returnurl={5}&oid={6}&str={7}";
            string urlnew = string.Format(webReaderUrl, hyurl, schoolid, lessionid, mode, username, returnurl, oid, str);
            return string.Format("<a href='{0}' target='_blank' ><strong>{1}</strong></a>", urlnew, courseName); ;
        }
        /// <summary>
        /// 获得动财课件网络链接
        /// </summary>
        /// <param name="iCourseID"></param>
        /// <returns></returns>
        private static string getCourseWareReturnUrl(int iCourseID)
        {
            string school_code = "YOUR_SCHOOL_CODE";
            string return_url = "http://learn.portal.example/StudentCenter/CourseWare/enauth.aspx";
            // Builds the request URL from the session login name, a fixed school code, the course
            // ID and a fixed return URL.
            return string.Format("http://training.financepartner.example/common/netinterfacerequest.jsp?user_name={0}&school_code={1}&course_code={2}&return_url={3}", WebSession.User.LoginName, school_code, iCourseID.ToString(), return_url);
        }
        /// <summary>
        /// 获得动财课件超链
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        private static string GetCourseWareByDC(int CourseID)
        {
            string CourseTitle = string.Empty;
            // The table is rebuilt on every call; its keys are course IDs as strings, so the
            // lookup below converts the int with ToString.
            Hashtable courseList = new Hashtable();
            courseList.Add("8022", "建设工程法规及相关知识(一级建造师)");
            courseList.Add("8080", "建设工程法律法规(二级建造师)");
            courseList.Add("11068", "房屋建设工程管理与实务(二级建造师)");
            courseList.Add("11070", "房屋建设工程管理与实务(一级建造师)");
            courseList.Add("11074", "建设工程施工管理(二级建造师)");
            courseList.Add("11075", "建设工程项目管理(一级建造师)");
            courseList.Add("13039", "建设工程经济（一级建造师）");

            // IDs not in the table return the empty string; for example, 8022 maps to its title
            // and gets a link, while 8023 gets nothing.
            if (courseList.ContainsKey(CourseID.ToString()))
            {
                string courseName = courseList[CourseID.ToString()].ToString();
                string urlnew = getCourseWareReturnUrl(CourseID);
                CourseTitle = string.Format("<a href='{0}' target='_blank' ><strong>{1}</strong></a>", urlnew, courseName);
            }

            return CourseTitle;
        }
        #endregion
        #region openjetty 对外方法
        /// <summary>
        /// 课件路径
        /// </summary>
        /// <param name="iCourseID"></param>
        /// <returns></returns>
        public static string GetCourseWareByDCYG(int iCourseID)
        {
            if (UniversityCourseIDs == null)
            {
                // The setting is a comma-separated ID list with empty entries dropped; a missing
                // or empty setting yields an empty array, and every call then returns the empty
                // string. Entries are compared as strings, so " 8022" with a space would not match
                // 8022.
                UniversityCourseIDs = string.IsNullOrEmpty(ConfigurationManager.AppSettings["CourseWare.UniveristyCourseIDs"]) ? new string[] { } : ConfigurationManager.AppSettings["CourseWare.UniveristyCourseIDs"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            }
            string url = string.Empty;
            // Each configured entry is matched exactly, case-sensitively, against the course ID's
            // decimal text.
            if (!Array.Exists(UniversityCourseIDs, delegate(string supportCourseID)
                { return supportCourseID.Equals(iCourseID.ToString()); }))
            {
                return url;
            }

            string CourseTitle = string.Empty;

            UserInfo user = WebSession.User;
            string LoginName = System.Web.HttpUtility.UrlEncode(user.LoginName);
            string urlnew = string.Empty;
            //课程
            TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic logic = new TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic();

            string courseName = logic.GetCourseNameByCourseID(iCourseID);
            // Students get their student code and university code in the link; any other user type
            // gets UserCode built as "teacher_" plus the encoded login name, and no SchoolCode.
            if (user.UserType == UserTypeEnum.Student)
            {
                string StudentCode = WebSession.StudentSchoolInfomation.StudentCode;
                urlnew = string.Format("{0}default.aspx?UserCode={1}&UserName={2}&CourseID={3}&SchoolCode={4}",
                    WebUtility.CourseWareServerDomain, StudentCode, LoginName, iCourseID,
                    WebSession.StudentSchoolInfomation.UniversityCode);
                CourseTitle = string.Format("<a href='{0}' target='_blank' ><strong>{1}</strong></a>", urlnew, courseName);
            }
            else
            {

                urlnew = string.Format("{0}default.aspx?UserCode={1}&UserName={2}&CourseID={3}",
                    WebUtility.CourseWareServerDomain, "teacher_" + LoginName, LoginName, iCourseID);
                CourseTitle = string.Format("<a href='{0}' target='_blank' ><strong>{1}</strong></a>", urlnew, courseName);
            }
            return CourseTitle;
        }
        #endregion
        //构造 虚拟实验 onePortal路径
        public static string GetVirexpByDG(int CourseID)
        {
            string CourseTitle = string.Empty;
            string CoursewareHyLink = string.Empty;
            string VirexpUrl = string.Empty;
            UserInfo user = WebSession.User;
            switch (CourseID)
            {
                // Four course IDs share one branch; any other ID leaves the link empty.
                case 24743://广告学概论
                case 24740://英语课程与教学论
                case 41619://教育心理学
                case 58577://幼儿园教师指导：组织与实施

                    TALRENIX.LMS.BusinessLogic.Teaching.LearningCenterLogic logicLearningCenter = new TALRENIX.LMS.BusinessLogic.Teaching.LearningCenterLogic();
                    TALRENIX.LMS.BusinessLogic.Teaching.LevelLogic logicLevel = new TALRENIX.LMS.BusinessLogic.Teaching.LevelLogic();
                    TALRENIX.LMS.BusinessLogic.Teaching.SpecialityLogic logicSpeciality = new TALRENIX.LMS.BusinessLogic.Teaching.SpecialityLogic();
                    TALRENIX.LMS.BusinessLogic.Teaching.RecruitBatchLogic logicRecruitBatch = new TALRENIX.LMS.BusinessLogic.Teaching.RecruitBatchLogic();

                    string StuLearningCenter = string.Empty;
                    string StuLevel = string.Empty;
                    string StuSpeciality = string.Empty;
                    string StuRecruitBatch = string.Empty;
                    string StudentCode = string.Empty;
                    // type is 2 for students and 1 for every other user type; non-students pass
                    // empty strings for the student fields.
                    int type = 0;
                    if (user.UserType == UserTypeEnum.Student)
                    {
                        TALRENIX.LMS.BusinessEntities.User.StudentSchoolInfo student = WebSession.StudentSchoolInfomation;
                        StuLearningCenter = logicLearningCenter.GetNameById(student.LcenterCode);
                        StuLevel = logicLevel.GetNameById(student.LevelID);
                        StuSpeciality = logicSpeciality.GetNameById(student.SpecialityID);
                        StuRecruitBatch = logicRecruitBatch.GetCodeById(student.RecruitBatchID);
                        StudentCode = student.StudentCode;
                        type = 2;
                    }
                    else
                    {
                        type = 1;

                    }
                    TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic logicCourse = new TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic();
                    CourseTitle = logicCourse.GetCourseNameByCourseID(CourseID) + "-模拟实验";
                    // Sex code "01" sends the first label, and any other value, including null,
                    // sends the second.
                    VirexpUrl = WebUtility.DGVirExp(user.LoginName, CourseID, type, user.RealName, StuLearningCenter, StuLevel, StuSpeciality, StuRecruitBatch, StudentCode, user.Sex == "01" ? "男" : "女");
                    CoursewareHyLink = string.Format("<a href='{0}' target='_blank' ><strong>{1}</strong></a>", VirexpUrl, CourseTitle);



                    break;
            }
            return CoursewareHyLink;
        }

        public static string GetVirexpByBJSY(int courseID)
        {
            string CourseTitle = string.Empty;
            string CoursewareHyLink = string.Empty;
            string VirexpUrl = string.Empty;

            // Here only teachers skip the student lookup, so every non-teacher user type, not just
            // students, reads WebSession.StudentSchoolInfomation.
            switch (courseID)
            {
                case 23004://电工技术基础与技能(1)
                case 42557://电工技术基础与技能(2)
                case 49742://《21世纪高等学校材料科学与工程系列教材》
                case 66679://计算机网络技术
                    TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic logicCourse = new TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic();
                    TALRENIX.LMS.BusinessEntities.Course.Tb_e_Course tb_e_course = logicCourse.GetById(courseID);

                    UserInfo user = WebSession.User;
                    if (user.UserType == UserTypeEnum.Teacher)
                    {

                        // The URL is built from the course code, not the numeric course ID, and
                        // takes no student code.
                        VirexpUrl = WebUtility.BJSYVirExp(user.LoginName, tb_e_course.CourseCode, 1, user.RealName, string.Empty, string.Empty, string.Empty, string.Empty);
                    }
                    else
                    {


                        TALRENIX.LMS.BusinessLogic.Teaching.LearningCenterLogic logicLearningCenter = new TALRENIX.LMS.BusinessLogic.Teaching.LearningCenterLogic();
                        TALRENIX.LMS.BusinessLogic.Teaching.LevelLogic logicLevel = new TALRENIX.LMS.BusinessLogic.Teaching.LevelLogic();
                        TALRENIX.LMS.BusinessLogic.Teaching.SpecialityLogic logicSpeciality = new TALRENIX.LMS.BusinessLogic.Teaching.SpecialityLogic();
                        TALRENIX.LMS.BusinessLogic.Teaching.RecruitBatchLogic logicRecruitBatch = new TALRENIX.LMS.BusinessLogic.Teaching.RecruitBatchLogic();

                        TALRENIX.LMS.BusinessEntities.User.StudentSchoolInfo student = WebSession.StudentSchoolInfomation;
                        string StuLearningCenter = logicLearningCenter.GetNameById(student.LcenterCode);

                        string StuLevel = logicLevel.GetNameById(student.LevelID);
                        string StuSpeciality = logicSpeciality.GetNameById(student.SpecialityID);
                        string StuRecruitBatch = logicRecruitBatch.GetCodeById(student.RecruitBatchID);
                        VirexpUrl = WebUtility.BJSYVirExp(user.LoginName, tb_e_course.CourseCode, 2, user.RealName, StuLearningCenter, StuLevel, StuSpeciality, StuRecruitBatch);
                    }
                    CourseTitle = logicCourse.GetCourseNameByCourseID(courseID) + "-模拟实验";
                    CoursewareHyLink = string.Format("<a href='{0}' target='_blank' ><strong>{1}</strong></a>", VirexpUrl, CourseTitle);
                    break;
            }
            return CoursewareHyLink;
        }

        //构造 虚拟实验 onePortal路径
        public static string GetVirexpByBeiYou(int CourseID)
        {
            string CourseTitle = string.Empty;
            string CoursewareHyLink = string.Empty;
            string VirexpUrl = string.Empty;
            UserInfo user = WebSession.User;
            switch (CourseID)
            {
                // Only course 42581 is handled, and its URL uses the course code rather than the
                // ID.
                case 42581://运动生理学
                    TALRENIX.LMS.BusinessLogic.Teaching.LearningCenterLogic logicLearningCenter = new TALRENIX.LMS.BusinessLogic.Teaching.LearningCenterLogic();
                    TALRENIX.LMS.BusinessLogic.Teaching.LevelLogic logicLevel = new TALRENIX.LMS.BusinessLogic.Teaching.LevelLogic();
                    TALRENIX.LMS.BusinessLogic.Teaching.SpecialityLogic logicSpeciality = new TALRENIX.LMS.BusinessLogic.Teaching.SpecialityLogic();
                    TALRENIX.LMS.BusinessLogic.Teaching.RecruitBatchLogic logicRecruitBatch = new TALRENIX.LMS.BusinessLogic.Teaching.RecruitBatchLogic();

                    string StuLearningCenter = string.Empty;
                    string StuLevel = string.Empty;
                    string StuSpeciality = string.Empty;
                    string StuRecruitBatch = string.Empty;
                    string StudentCode = string.Empty;
                    int type = 0;
                    if (user.UserType == UserTypeEnum.Student)
                    {
                        TALRENIX.LMS.BusinessEntities.User.StudentSchoolInfo student = WebSession.StudentSchoolInfomation;
                        StuLearningCenter = logicLearningCenter.GetNameById(student.LcenterCode);
                        StuLevel = logicLevel.GetNameById(student.LevelID);
                        StuSpeciality = logicSpeciality.GetNameById(student.SpecialityID);
                        StuRecruitBatch = logicRecruitBatch.GetCodeById(student.RecruitBatchID);
                        StudentCode = student.StudentCode;
                        type = 2;
                    }
                    else
                    {
                        type = 1;

                    }
                    TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic logicCourse = new TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic();
                    CourseTitle = logicCourse.GetCourseNameByCourseID(CourseID) + "-模拟实验";
                    TALRENIX.LMS.BusinessEntities.Course.Tb_e_Course tb_e_course = logicCourse.GetById(CourseID);
                    VirexpUrl = WebUtility.BeiYouVirExp(user.LoginName, tb_e_course.CourseCode, type, user.RealName, StuLearningCenter, StuLevel, StuSpeciality, StuRecruitBatch, StudentCode, user.Sex == "01" ? "男" : "女");
                    CoursewareHyLink = string.Format("<a href='{0}' target='_blank' ><strong>{1}</strong></a>", VirexpUrl, CourseTitle);

                    break;
            }
            return CoursewareHyLink;
        }

        public static string GetVirexpByJNXD(int CourseID)
        {
            string CourseTitle = string.Empty;
            string CoursewareHyLink = string.Empty;
            string VirexpUrl = string.Empty;
            TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic logicCourse = new TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic();
            TALRENIX.LMS.BusinessEntities.Course.Tb_e_Course tb_e_course = logicCourse.GetById(CourseID);

            // Only courses whose UniversityCode is "10613" get a link; the course record must
            // exist, because its fields are read before this check.
            if (tb_e_course.UniversityCode == "10613")
            {
                ///国内小气候环境监测(XN)
                if (CourseID == 41876)
                {
                    // Course 41876 is sent with a fixed course code instead of its own CourseCode;
                    // other courses of that university use their stored code.
                    VirexpUrl = string.Format("../../share/XiNanJiaoDa/index.aspx?CourseCode={0}&FunctionType=3", "127801");

                }
                else
                {
                    VirexpUrl = string.Format("../../share/XiNanJiaoDa/index.aspx?CourseCode={0}&FunctionType=3", tb_e_course.CourseCode);
                }

                CourseTitle = logicCourse.GetCourseNameByCourseID(CourseID) + "-模拟实验";
                CoursewareHyLink = string.Format("<a href='{0}' target='_blank' ><strong>{1}</strong></a>", VirexpUrl, CourseTitle);
            }
            return CoursewareHyLink;
        }

        public static string GetVirexpByZYYY(int CourseID)
        {
            string CourseTitle = string.Empty;
            string CoursewareHyLink = string.Empty;
            string VirexpUrl = string.Empty;
            // Every entry must parse as an integer or int.Parse throws; an empty setting gives no
            // entry, and the list is searched whenever it has at least one.
            string[] courses = ConfigurationManager.AppSettings["ZYYYCourseListCourseware"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int length = courses.Length;
            if (length > 0)
            {
                for (int i = 0; i < courses.Length; i++)
                {
                    // The loop does not stop on a match, so an ID repeated in the setting just
                    // rebuilds the same link. The title here has no "-模拟实验" suffix.
                    if (CourseID == int.Parse(courses[i]))
                    {
                        TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic logicCourse = new TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic();
                        TALRENIX.LMS.BusinessEntities.Course.Tb_e_Course tb_e_course = logicCourse.GetById(CourseID);
                        // The relative path resolves against the page that renders the link.
                        VirexpUrl = string.Format("../../share/ZhongYangYinYue/index.aspx?CourseCode={0}", tb_e_course.CourseCode);
                        CourseTitle = logicCourse.GetCourseNameByCourseID(CourseID);
                        CoursewareHyLink = string.Format("<a href='{0}' target='_blank' ><strong>{1}</strong></a>", VirexpUrl, CourseTitle);
                    }
                }
            }
            return CoursewareHyLink;
        }

        public static string GetBHCourseWare(int CourseID)
        {
            // Behaves the same as GetCourseWareByDCYG, gated by the shared
            // CourseWare.UniveristyCourseIDs list.
            return GetCourseWareByDCYG(CourseID);
        }

        //获取课程数字化资源
        public static string GetNKCourseWare(int CourseID)
        {
            return GetCourseWareByDCYG(CourseID);
        }

        public static string GetNKKJSYCourseWare(int CourseID)
        {
            string CourseTitle = string.Empty;
            string CoursewareHyLink = string.Empty;
            string VirexpUrl = string.Empty;
            // Only course 69263 yields a link, and its title uses the course record's own name
            // instead of GetCourseNameByCourseID.
            if (CourseID == 69263)
            {
                TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic logicCourse = new TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic();
                TALRENIX.LMS.BusinessEntities.Course.Tb_e_Course tb_e_course = logicCourse.GetById(CourseID);
                VirexpUrl = string.Format("../Share/NankaiXindongfang/RequestCourse.aspx?CourseCode={0}", tb_e_course.CourseCode);
                CourseTitle = tb_e_course.CourseName + "-会计实验平台";
                CoursewareHyLink = string.Format("<a href='{0}' target='_blank' ><strong>{1}</strong></a>", VirexpUrl, CourseTitle);
            }
            return CoursewareHyLink;
        }
        /// <summary>
        /// 案例库
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public static string GetVirexpByCM(int CourseID)
        {
            string CoursewareHyLink = string.Empty;
            string code = string.Empty;
            string Lcode = string.Empty;
            string openpwdstr = "YOUR_CASE_LIBRARY_KEY";
            string hostStr = string.Empty;
            string html = string.Empty;
            string CourseTitle = string.Empty;

            TALRENIX.LMS.BusinessEntities.Course.Tb_e_Course tb_e_course = new TALRENIX.LMS.BusinessEntities.Course.Tb_e_Course();
            TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic logicCourse = new TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic();

            // The course must exist, because its code and name are read before any check.
            tb_e_course = logicCourse.GetById(CourseID);
            Lcode = tb_e_course.CourseCode;
            CourseTitle = tb_e_course.CourseName;
            // A course without a code returns the empty string before any user checks.
            if (string.IsNullOrEmpty(Lcode))
            {
                return "";
            }
            // Teachers get a link only for courses of university "10033", with an empty code;
            // students need a non-empty UniversityStuNo, otherwise the result is empty.
            if (WebSession.User.UserType == UserTypeEnum.Teacher)
            {
                if (tb_e_course.UniversityCode == "10033")
                {
                    code = string.Empty;//授课老师进入案例库提供考试码为空字长
                }
                else
                {
                    return "";
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(WebSession.StudentSchoolInfomation.UniversityStuNo))
                    code = WebSession.StudentSchoolInfomation.UniversityStuNo;
                else
                    return "";
            }
            // The ZGCM_hoststr setting must be present; the query string is appended directly to
            // it.
            hostStr = System.Configuration.ConfigurationManager.AppSettings["ZGCM_hoststr"].ToString();
            string str = code + Lcode + openpwdstr;
            // The password is characters 8 to 23 of the lowercased MD5 text of code, course code
            // and openpwdstr joined together; if the digest text is 32 hex characters, this is its
            // middle 16.
            string psw = SecurityUtility.MD5(str).ToLower().Substring(8, 16);
            html = hostStr + "?code=" + code + "&ccode=" + Lcode + "&psw=" + psw;
            CoursewareHyLink = string.Format("<a href='{0}' target='_blank' ><strong>{1}</strong></a>", html, CourseTitle);
            return CoursewareHyLink;
        }
    }
}
