/*
 * Exposes the logged-in user's data as typed static properties over ASP.NET session state, where
 * each stored property uses one fixed "SESSION::" key. Get and Set go through HttpContext.Current,
 * so the properties need a request with session state enabled. User and StudentSchoolInfomation
 * are not stored; they are derived on each read from the stored user type, users, list and index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.User;

namespace TALRENIX.LMS.WebBase
{
    /// <summary>
    /// 当前会话中的登录用户信息
    /// </summary>
    public static class WebSession
    {
        /// <summary>
        /// A missing key returns null; the typed getters either cast that null through or
        /// substitute a default.
        /// </summary>
        private static object Get(string key)
        {
            return HttpContext.Current.Session[key];
        }

        private static void Set(string key, object value)
        {
            HttpContext.Current.Session[key] = value;
        }

        /// <summary>
        /// 当前用户类型，未登录时为匿名用户
        /// </summary>
        public static UserTypeEnum CurrentUserType
        {
            get
            {
                object value = Get("SESSION::CurrentUserType");
                // An unset value means Anonym, so a fresh session reads as anonymous.
                return value == null ? UserTypeEnum.Anonym : (UserTypeEnum)value;
            }
            set { Set("SESSION::CurrentUserType", value); }
        }

        /// <summary>
        /// 当前登录用户：教师登录时为教师，否则为学生
        /// </summary>
        public static UserInfo User
        {
            get
            {
                // Any type other than Teacher, Anonym included, yields the Student entry, which is
                // null when no student has been stored.
                if (CurrentUserType == UserTypeEnum.Teacher)
                {
                    return Teacher;
                }
                return Student;
            }
        }

        /// <summary>
        /// 登录的学生
        /// </summary>
        public static StudentBaseInfo Student
        {
            // The cast lets null through, so a session without a student reads as null.
            get { return (StudentBaseInfo)Get("SESSION::Student"); }
            set { Set("SESSION::Student", value); }
        }

        /// <summary>
        /// 登录的教师
        /// </summary>
        public static TeacherBaseInfo Teacher
        {
            get { return (TeacherBaseInfo)Get("SESSION::Teacher"); }
            set { Set("SESSION::Teacher", value); }
        }

        /// <summary>
        /// 登录的后台管理员
        /// </summary>
        public static User Administrator
        {
            get { return (User)Get("SESSION::Administrator"); }
            set { Set("SESSION::Administrator", value); }
        }

        /// <summary>
        /// 登录的合作伙伴
        /// </summary>
        public static PartnerUser Partner
        {
            get { return (PartnerUser)Get("SESSION::Partner"); }
            set { Set("SESSION::Partner", value); }
        }

        /// <summary>
        /// 学生的各学历信息
        /// </summary>
        public static List<StudentSchoolInfo> StudentSchoolInfomationList
        {
            get { return (List<StudentSchoolInfo>)Get("SESSION::StudentSchoolInfomationList"); }
            set { Set("SESSION::StudentSchoolInfomationList", value); }
        }

        /// <summary>
        /// 当前学历在学历列表中的序号
        /// </summary>
        public static int CurrentStudentSchoolInfomationIndex
        {
            get
            {
                object value = Get("SESSION::CurrentStudentSchoolInfomationIndex");
                // Defaults to 0, the first entry of the list.
                return value == null ? 0 : (int)value;
            }
            set { Set("SESSION::CurrentStudentSchoolInfomationIndex", value); }
        }

        /// <summary>
        /// 学生当前的学历信息
        /// </summary>
        public static StudentSchoolInfo StudentSchoolInfomation
        {
            get
            {
                List<StudentSchoolInfo> list = StudentSchoolInfomationList;
                // No list or an empty list gives null; otherwise the stored index picks the entry,
                // and an index at or beyond Count throws ArgumentOutOfRangeException. Example:
                // with two entries and index 1, the second entry is returned.
                if (list == null || list.Count == 0)
                {
                    return null;
                }
                return list[CurrentStudentSchoolInfomationIndex];
            }
        }

        /// <summary>
        /// 出错页（ErrorMessage.aspx）显示的错误说明
        /// </summary>
        public static string ErrorMessage
        {
            get { return (string)Get("SESSION::ErrorMessage"); }
            set { Set("SESSION::ErrorMessage", value); }
        }

        /// <summary>
        /// 出错页（ErrorMessage.aspx）显示的错误列表
        /// </summary>
        public static DataTable ErrorTable
        {
            get { return (DataTable)Get("SESSION::ErrorTable"); }
            set { Set("SESSION::ErrorTable", value); }
        }
    }
}
