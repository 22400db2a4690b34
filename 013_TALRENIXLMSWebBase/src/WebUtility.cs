/*
 * Gathers static accessors over appSettings for upload folders, their URLs, links to external
 * systems and page settings, plus helpers that build URLs and send HTML as an Excel download.
 * Settings are looked up on each access and nothing is cached in this class. Folder settings go
 * through SettingPath, which maps a "~" value to a physical path ending in a separator. URL
 * settings go through SettingUrl, which turns a "~" value into an application-absolute path, and
 * any other value passes through unchanged. The three virtual experiment methods share VirExpUrl
 * to build their query strings.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using OEMSEWebBase;

namespace TALRENIX.LMS.WebBase
{
    /// <summary>
    /// 站点的路径、消息页与配置项，在OEMSEWebBase.WebUtil之上
    /// </summary>
    public class WebUtility : WebUtil
    {
        /// <summary>
        /// 转到的页面（如消息页、修改密码页）完成后返回的URL
        /// </summary>
        public static new string TransferURL
        {
            get { return WebUtil.TransferURL; }
            // The setter stores into HttpContext.Items, which lasts only for the current request;
            // the getter defers to WebUtil.TransferURL, and new hides the base member for calls
            // made through WebUtility.
            set { HttpContext.Current.Items["TransferURL"] = value; }
        }

        /// <summary>
        /// 页面主题（为空时用默认主题及页面）
        /// </summary>
        public static string ThemeStyle
        {
            get { return ConfigurationManager.AppSettings["ThemeStyle"]; }
        }

        /// <summary>
        /// 是否记录用户的页面访问
        /// </summary>
        public static bool UserStatEnabled
        {
            // Only the exact lowercase string "true" enables it; "True" or a missing key yields
            // false.
            get { return ConfigurationManager.AppSettings["UserStatEnabled"] == "true"; }
        }

        /// <summary>
        /// 用户密码的最低强度（正则表达式），未满足者登录后须修改密码
        /// </summary>
        public static string UserPasswordMinStrengthRegExpression
        {
            // Read raw as a pattern string; no matching happens here.
            get { return ConfigurationManager.AppSettings["UserPasswordMinStrengthRegExpression"]; }
        }

        /// <summary>
        /// 课件服务器地址（以“/”结尾）
        /// </summary>
        public static string CourseWareServerDomain
        {
            // Read raw; ConvertUrl appends paths to it without adding a separator.
            get { return ConfigurationManager.AppSettings["CourseWareServerDomain"]; }
        }

        #region 上传目录与访问地址
        /// <summary>
        /// appSettings中的目录（物理路径，以目录分隔符结尾）；以“~”开头的设置映射到站点下
        /// </summary>
        private static string SettingPath(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            // Missing, empty or non-"~" values come back exactly as configured, with no separator
            // appended, and a missing key gives null.
            if (string.IsNullOrEmpty(value) || !value.StartsWith("~"))
            {
                return value;
            }
            string path = HttpContext.Current.Server.MapPath(value);
            // "~/Upload" maps without a trailing separator and gets one added, while a mapped path
            // already ending in one is left as is, so callers can append file names directly.
            return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// appSettings中的访问地址；以“~”开头的设置转为站点下的绝对路径
        /// </summary>
        private static string SettingUrl(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (string.IsNullOrEmpty(value) || !value.StartsWith("~"))
            {
                return value;
            }
            // ToAbsolute prefixes the application path: with the application at /lms, "~/Upload"
            // becomes "/lms/Upload", and no trailing "/" is added.
            return VirtualPathUtility.ToAbsolute(value);
        }

        private static int SettingInt(string key, int defaultValue)
        {
            int value;
            // A missing or non-numeric value falls back to the default, so RecentDays set to "abc"
            // reads as 7.
            return int.TryParse(ConfigurationManager.AppSettings[key], out value) ? value : defaultValue;
        }

        private static string[] SettingList(string key)
        {
            // A missing key yields an empty array and empty entries are dropped, but entries are
            // not trimmed or lowercased: ".mp4, .flv" gives ".mp4" and " .flv".
            return (ConfigurationManager.AppSettings[key] ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 文件服务器的根目录（物理路径）
        /// </summary>
        public static string FileUploadPath
        {
            // Goes through SettingPath, so a "~" value resolves under this site and gains a
            // trailing separator, while an absolute physical path is used as written.
            get { return SettingPath("FileUploadPath"); }
        }

        /// <summary>
        /// 文件服务器的地址（不以“/”结尾，为空时即本站点）
        /// </summary>
        public static string FileServerDomain
        {
            // A "~" value becomes an application-absolute path; a full external address is
            // returned unchanged.
            get { return SettingUrl("FileServerDomain"); }
        }

        /// <summary>
        /// 资讯（文章）附件的上传目录
        /// </summary>
        public static string ArticlePath
        {
            get { return SettingPath("ArticlePath"); }
        }

        /// <summary>
        /// 资讯（文章）附件的访问地址
        /// </summary>
        public static string ArticleUrl
        {
            get { return SettingUrl("ArticleUrl"); }
        }

        /// <summary>
        /// 免修申请附件的上传目录
        /// </summary>
        public static string MianXiuFilePath
        {
            get { return SettingPath("MianXiuFilePath"); }
        }

        /// <summary>
        /// 代修申请附件的上传目录
        /// </summary>
        public static string DaiXiuFilePath
        {
            get { return SettingPath("DaiXiuFilePath"); }
        }

        /// <summary>
        /// 免考申请附件的上传目录
        /// </summary>
        public static string MianKaoFilePath
        {
            get { return SettingPath("MianKaoFilePath"); }
        }

        /// <summary>
        /// 优惠申请附件的上传目录
        /// </summary>
        public static string PreferencePath
        {
            get { return SettingPath("PreferencePath"); }
        }

        /// <summary>
        /// 学位申请材料的上传目录
        /// </summary>
        public static string DatumDegreePath
        {
            get { return SettingPath("DatumDegreePath"); }
        }

        /// <summary>
        /// 学生照片的目录（其下按高校编号分目录）
        /// </summary>
        public static string StudentPicturePath
        {
            get { return SettingPath("StudentPicturePath"); }
        }

        /// <summary>
        /// 学生照片的访问地址
        /// </summary>
        public static string StudentPictureUrl
        {
            get { return SettingUrl("StudentPictureUrl"); }
        }

        /// <summary>
        /// 论文文件的上传目录
        /// </summary>
        public static string thesisFileUpLoadPath
        {
            get { return SettingPath("thesisFileUpLoadPath"); }
        }

        /// <summary>
        /// 论文文件的访问地址
        /// </summary>
        public static string thesisFileUpLoadUrl
        {
            get { return SettingUrl("thesisFileUpLoadUrl"); }
        }

        /// <summary>
        /// 离线作业附件的访问地址（其下为课程编号/日期/文件名）
        /// </summary>
        public static string OfflineHwAttachementVisitPath
        {
            get { return SettingUrl("OfflineHwAttachementVisitPath"); }
        }

        /// <summary>
        /// 离线作业学生答案的访问地址（其下为作业编号/文件名）
        /// </summary>
        public static string OfflineHwStudentAnswerVisitPath
        {
            get { return SettingUrl("OfflineHwStudentAnswerVisitPath"); }
        }

        /// <summary>
        /// 离线作业教师评阅附件的上传目录
        /// </summary>
        public static string OfflineHwTeacherMarkUploadPath
        {
            get { return SettingPath("OfflineHwTeacherMarkUploadPath"); }
        }

        /// <summary>
        /// 离线作业教师评阅附件的访问地址
        /// </summary>
        public static string OfflineHwTeacherMarkVisitPath
        {
            get { return SettingUrl("OfflineHwTeacherMarkVisitPath"); }
        }

        /// <summary>
        /// 离线作业附件允许的扩展名（小写，带“.”）
        /// </summary>
        public static string[] OfflineHwAttachmentExtention
        {
            get { return SettingList("OfflineHwAttachmentExtention"); }
        }

        /// <summary>
        /// 角色资源的根目录
        /// </summary>
        public static string RoleResourcePath
        {
            get { return SettingPath("RoleResourcePath"); }
        }

        /// <summary>
        /// 角色资源的访问地址
        /// </summary>
        public static string RoleResourceUrl
        {
            get { return SettingUrl("RoleResourceUrl"); }
        }

        /// <summary>
        /// 视频广告文件的上传目录
        /// </summary>
        public static string VideoAdsUploadPath
        {
            get { return SettingPath("VideoAdsUploadPath"); }
        }

        /// <summary>
        /// 视频广告文件的访问地址
        /// </summary>
        public static string VideoAdsVisitPath
        {
            get { return SettingUrl("VideoAdsVisitPath"); }
        }

        /// <summary>
        /// 视频广告文件允许的扩展名（小写，带“.”）
        /// </summary>
        public static string[] VideoAdsExt
        {
            get { return SettingList("VideoAdsExt"); }
        }

        /// <summary>
        /// 视频广告文件的最大大小（KB）
        /// </summary>
        public static string VideoAdsSize
        {
            // Returned as the raw string; callers parse the size themselves.
            get { return ConfigurationManager.AppSettings["VideoAdsSize"]; }
        }

        /// <summary>
        /// 上传文件的最大大小（KB）
        /// </summary>
        public static string MaxFileSize
        {
            get { return ConfigurationManager.AppSettings["MaxFileSize"]; }
        }

        /// <summary>
        /// 上传文件名的前缀
        /// </summary>
        public static string FileNamePre
        {
            get { return ConfigurationManager.AppSettings["FileNamePre"]; }
        }

        /// <summary>
        /// 允许上传的图片扩展名
        /// </summary>
        public static string image
        {
            get { return ConfigurationManager.AppSettings["image"]; }
        }

        /// <summary>
        /// 允许上传的视讯（Real）扩展名
        /// </summary>
        public static string Rm
        {
            get { return ConfigurationManager.AppSettings["Rm"]; }
        }

        /// <summary>
        /// 允许上传的flash扩展名
        /// </summary>
        public static string flash
        {
            get { return ConfigurationManager.AppSettings["flash"]; }
        }

        /// <summary>
        /// 允许上传的附件扩展名
        /// </summary>
        public static string FileAttachment
        {
            get { return ConfigurationManager.AppSettings["FileAttachment"]; }
        }

        /// <summary>
        /// 允许上传的媒体扩展名
        /// </summary>
        public static string Media
        {
            get { return ConfigurationManager.AppSettings["Media"]; }
        }
        #endregion

        #region 其他系统的地址
        /// <summary>
        /// 教学文件服务器地址：教育网访问时为TeachingFileServerEdu，否则为TeachingFileServerCom
        /// </summary>
        public static string TeachingFileServerDomain
        {
            get
            {
                // NetTypeUtility.RequestNetType picks the key, so only the matching one of the two
                // settings is read for a request.
                return ConfigurationManager.AppSettings[Open.Foundation.Utils.NetTypeUtility.RequestNetType == Open.Foundation.Utils.NetType.Edu ? "TeachingFileServerEdu" : "TeachingFileServerCom"];
            }
        }

        /// <summary>
        /// 本站点的地址（如 http://host:port/app），供站外访问的链接使用
        /// </summary>
        public static string LmsBaseUrl
        {
            // GetLeftPart(Authority) keeps the scheme, host and any non-default port of the
            // current request, and AppPath from WebUtil follows, so the result depends on how the
            // request reached the server.
            get { return HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + AppPath; }
        }

        /// <summary>
        /// 用户页面访问统计的地址：{0}用户名，{1}用户类型，{2}当前页面
        /// </summary>
        public static string UserStatUrl
        {
            // The placeholders are filled by the caller through string.Format and are not
            // URL-encoded here.
            get { return AppPath + "/UserRequestLogBegin.aspx?UserName={0}&UserType={1}&CurrentPage={2}"; }
        }

        /// <summary>
        /// 学生登录日志统计的地址：{0}服务器名，{1}平台卡号
        /// </summary>
        public static string LogStatUrl
        {
            // A format string whose placeholders the caller fills; it is read raw.
            get { return ConfigurationManager.AppSettings["LogStatUrl"]; }
        }

        /// <summary>
        /// 数字图书馆地址：{0}登录名，{1}密码
        /// </summary>
        public static string DigitalLibrary
        {
            get { return ConfigurationManager.AppSettings["DigitalLibrary"]; }
        }

        /// <summary>
        /// 讨论区中“我的帖子”的地址
        /// </summary>
        public static string BBSTopicURL
        {
            get { return ConfigurationManager.AppSettings["BBSTopicURL"]; }
        }

        /// <summary>
        /// 课程论坛地址（高校10001的学生）：{0}院校学号
        /// </summary>
        public static string BDCourseBBS
        {
            get { return ConfigurationManager.AppSettings["BDCourseBBS"]; }
        }

        /// <summary>
        /// 培训论坛管理系统的登录地址
        /// </summary>
        public static string CyriFenBBSAccessURL
        {
            get { return ConfigurationManager.AppSettings["CyriFenBBSAccessURL"]; }
        }

        /// <summary>
        /// 开放论坛管理系统的登录地址
        /// </summary>
        public static string OpenBBSAccessURL
        {
            get { return ConfigurationManager.AppSettings["OpenBBSAccessURL"]; }
        }

        /// <summary>
        /// 课件地址：“\”换为“/”，相对地址前加课件服务器地址
        /// </summary>
        public static string ConvertUrl(string location)
        {
            // Null becomes empty and backslashes turn into "/", so "\cw\1.htm" becomes
            // "/cw/1.htm".
            string url = (location ?? "").Trim().Replace("\\", "/");
            // Any value containing "://" counts as absolute and is kept; otherwise leading slashes
            // are stripped and CourseWareServerDomain is prefixed, giving the domain plus
            // "cw/1.htm" for the example, and the domain alone for null.
            if (url.IndexOf("://") < 0)
            {
                url = CourseWareServerDomain + url.TrimStart('/');
            }
            return url;
        }

        /// <summary>
        /// 红色通道的参数：UTF-8文本的Base64编码，并做URL编码
        /// </summary>
        public static string RedChannelBase64Code(string value)
        {
            // The UTF-8 bytes are Base64-encoded, then UrlEncode escapes "+", "/" and "=" so the
            // text survives a query string; a null value throws ArgumentNullException from
            // GetBytes.
            return HttpUtility.UrlEncode(Convert.ToBase64String(Encoding.UTF8.GetBytes(value)));
        }
        #endregion

        #region 页面设置
        /// <summary>
        /// 教师平台页面的标题
        /// </summary>
        public static string TeacherPageTitle
        {
            get { return ConfigurationManager.AppSettings["TeacherPageTitle"]; }
        }

        /// <summary>
        /// 表格每页的记录数
        /// </summary>
        public static int PageSize
        {
            // Comes from GridPageSizeDefault in WebUtil, not from appSettings.
            get { return GridPageSizeDefault; }
        }

        /// <summary>
        /// 资讯默认的保留天数
        /// </summary>
        public static int DeleteDays
        {
            // Falls back to 30 when DeleteDays is missing or not an integer.
            get { return SettingInt("DeleteDays", 30); }
        }

        /// <summary>
        /// 教师首页显示的公告条数
        /// </summary>
        public static string BulletinNum
        {
            // Returned as a string, unlike the numeric settings that go through SettingInt.
            get { return ConfigurationManager.AppSettings["BulletinNum"]; }
        }

        /// <summary>
        /// 通知在发布后几天内标为新通知
        /// </summary>
        public static int RecentDays
        {
            get { return SettingInt("RecentDays", 7); }
        }

        /// <summary>
        /// 学生首页是否显示教务通知
        /// </summary>
        public static bool ShowMessageFlag
        {
            // As with UserStatEnabled, only the exact string "true" turns it on.
            get { return ConfigurationManager.AppSettings["ShowMessageFlag"] == "true"; }
        }

        /// <summary>
        /// 学生首页显示的最近访问课程数
        /// </summary>
        public static int StudentCourseNum
        {
            get { return SettingInt("StudentCourseNum", 5); }
        }

        /// <summary>
        /// 学生首页显示的公开课程数
        /// </summary>
        public static int OpenCourseNum
        {
            get { return SettingInt("OpenCourseNum", 5); }
        }
        #endregion

        #region 导出Excel
        /// <summary>
        /// 把控件（如表格）的HTML作为Excel文件输出并结束响应
        /// </summary>
        public static void ExportToExcel(string fileName, Control control)
        {
            StringWriter writer = new StringWriter();
            // Visible is forced to true so a control hidden on the page still renders its HTML; it
            // stays visible afterwards.
            control.Visible = true;
            // Rendering into a StringWriter captures the markup as a string, which the string
            // overload then sends.
            control.RenderControl(new HtmlTextWriter(writer));
            ExportToExcel(fileName, writer.ToString());
        }

        /// <summary>
        /// 把HTML（如表格）作为Excel文件输出并结束响应
        /// </summary>
        public static void ExportToExcel(string fileName, string html)
        {
            HttpResponse response = HttpContext.Current.Response;
            // Clear drops any page output buffered so far, so the download holds only the meta tag
            // and the HTML.
            response.Clear();
            response.Buffer = true;
            response.Charset = "utf-8";
            response.ContentEncoding = Encoding.UTF8;
            response.ContentType = "application/ms-excel";
            // The file name is URL-encoded as UTF-8 so non-ASCII names reach the header as ASCII.
            response.AppendHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlEncode(fileName, Encoding.UTF8));
            // The meta tag declares UTF-8 inside the HTML itself, matching the response encoding,
            // for programs that read the saved file without its headers.
            response.Write("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            response.Write(html);
            // End stops further processing of the request by throwing ThreadAbortException, so
            // code after a call to ExportToExcel does not run.
            response.End();
        }
        #endregion

        #region 虚拟实验地址
        /// <summary>
        /// 虚拟实验（BJSY）地址，userType：1教师、2学生
        /// </summary>
        public static string BJSYVirExp(string loginName, string courseCode, int userType, string realName, string learningCenter, string level, string speciality, string recruitBatch)
        {
            // BJSY passes the course code and adds no student fields.
            return VirExpUrl("VirExp.BJSY", loginName, courseCode, userType, realName, learningCenter, level, speciality, recruitBatch);
        }

        /// <summary>
        /// 虚拟实验（DG）地址，userType：1教师、2学生
        /// </summary>
        public static string DGVirExp(string loginName, int courseID, int userType, string realName, string learningCenter, string level, string speciality, string recruitBatch, string studentCode, string sex)
        {
            // The int course id becomes the Course value; StudentCode and Sex are appended after
            // the common query, both URL-encoded.
            return VirExpUrl("VirExp.DG", loginName, courseID.ToString(), userType, realName, learningCenter, level, speciality, recruitBatch)
                + string.Format("&StudentCode={0}&Sex={1}", HttpUtility.UrlEncode(studentCode), HttpUtility.UrlEncode(sex));
        }

        /// <summary>
        /// 虚拟实验（BeiYou）地址，userType：1教师、2学生
        /// </summary>
        public static string BeiYouVirExp(string loginName, string courseCode, int userType, string realName, string learningCenter, string level, string speciality, string recruitBatch, string studentCode, string sex)
        {
            // Same shape as DGVirExp, except that the course is passed as a code string rather
            // than an id.
            return VirExpUrl("VirExp.BeiYou", loginName, courseCode, userType, realName, learningCenter, level, speciality, recruitBatch)
                + string.Format("&StudentCode={0}&Sex={1}", HttpUtility.UrlEncode(studentCode), HttpUtility.UrlEncode(sex));
        }

        private static string VirExpUrl(string settingKey, string loginName, string course, int userType, string realName, string learningCenter, string level, string speciality, string recruitBatch)
        {
            // The base URL is the appSettings value under settingKey; a missing key leaves the
            // builder empty, so the result starts with "?".
            StringBuilder url = new StringBuilder(ConfigurationManager.AppSettings[settingKey]);
            // Text values are URL-encoded, so a space becomes "+"; userType is an int and is
            // written as its number without encoding.
            url.AppendFormat("?UserName={0}&Course={1}&UserType={2}&RealName={3}", HttpUtility.UrlEncode(loginName), HttpUtility.UrlEncode(course), userType, HttpUtility.UrlEncode(realName));
            url.AppendFormat("&LearningCenter={0}&Level={1}&Speciality={2}&RecruitBatch={3}", HttpUtility.UrlEncode(learningCenter), HttpUtility.UrlEncode(level), HttpUtility.UrlEncode(speciality), HttpUtility.UrlEncode(recruitBatch));
            return url.ToString();
        }
        #endregion
    }
}
