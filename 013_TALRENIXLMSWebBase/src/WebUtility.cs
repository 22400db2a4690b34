using System;
using System.Configuration;
using System.Text;
using System.Web;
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
            get { return ConfigurationManager.AppSettings["UserStatEnabled"] == "true"; }
        }

        /// <summary>
        /// 用户密码的最低强度（正则表达式），未满足者登录后须修改密码
        /// </summary>
        public static string UserPasswordMinStrengthRegExpression
        {
            get { return ConfigurationManager.AppSettings["UserPasswordMinStrengthRegExpression"]; }
        }

        /// <summary>
        /// 课件服务器地址（以“/”结尾）
        /// </summary>
        public static string CourseWareServerDomain
        {
            get { return ConfigurationManager.AppSettings["CourseWareServerDomain"]; }
        }

        #region 虚拟实验地址
        /// <summary>
        /// 虚拟实验（BJSY）地址，userType：1教师、2学生
        /// </summary>
        public static string BJSYVirExp(string loginName, string courseCode, int userType, string realName, string learningCenter, string level, string speciality, string recruitBatch)
        {
            return VirExpUrl("VirExp.BJSY", loginName, courseCode, userType, realName, learningCenter, level, speciality, recruitBatch);
        }

        /// <summary>
        /// 虚拟实验（DG）地址，userType：1教师、2学生
        /// </summary>
        public static string DGVirExp(string loginName, int courseID, int userType, string realName, string learningCenter, string level, string speciality, string recruitBatch, string studentCode, string sex)
        {
            return VirExpUrl("VirExp.DG", loginName, courseID.ToString(), userType, realName, learningCenter, level, speciality, recruitBatch)
                + string.Format("&StudentCode={0}&Sex={1}", HttpUtility.UrlEncode(studentCode), HttpUtility.UrlEncode(sex));
        }

        /// <summary>
        /// 虚拟实验（BeiYou）地址，userType：1教师、2学生
        /// </summary>
        public static string BeiYouVirExp(string loginName, string courseCode, int userType, string realName, string learningCenter, string level, string speciality, string recruitBatch, string studentCode, string sex)
        {
            return VirExpUrl("VirExp.BeiYou", loginName, courseCode, userType, realName, learningCenter, level, speciality, recruitBatch)
                + string.Format("&StudentCode={0}&Sex={1}", HttpUtility.UrlEncode(studentCode), HttpUtility.UrlEncode(sex));
        }

        private static string VirExpUrl(string settingKey, string loginName, string course, int userType, string realName, string learningCenter, string level, string speciality, string recruitBatch)
        {
            StringBuilder url = new StringBuilder(ConfigurationManager.AppSettings[settingKey]);
            url.AppendFormat("?UserName={0}&Course={1}&UserType={2}&RealName={3}", HttpUtility.UrlEncode(loginName), HttpUtility.UrlEncode(course), userType, HttpUtility.UrlEncode(realName));
            url.AppendFormat("&LearningCenter={0}&Level={1}&Speciality={2}&RecruitBatch={3}", HttpUtility.UrlEncode(learningCenter), HttpUtility.UrlEncode(level), HttpUtility.UrlEncode(speciality), HttpUtility.UrlEncode(recruitBatch));
            return url.ToString();
        }
        #endregion
    }
}
