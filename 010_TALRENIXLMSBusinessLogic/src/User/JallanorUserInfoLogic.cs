/*
 * Handles user login, registration, profile reads and saves, and password changes by combining a
 * SQL Server user table, SQL Server interactive-profile records, and Oracle user and student data.
 * Login checks the local user table first and falls back to the student-record check. Registration
 * and password changes write to Oracle first and only then to SQL Server, so the local copy
 * follows the Oracle outcome. Most failures surface as exceptions; ChangePassword instead returns
 * false when the Oracle step fails.
 */
using System;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.User
{
    /// <summary>
    /// 用户信息表
    /// </summary>
    public class JallanorUserInfoLogic
    {
        /// <summary>
        /// These data-access objects are static, so every instance of this class shares them. Other
        /// Oracle and interactive data-access objects are created fresh inside each method.
        /// </summary>
        private static readonly TALRENIX.LMS.DataAccess.SQLServer.User.UserInfoDataAccess userInfoDal = new TALRENIX.LMS.DataAccess.SQLServer.User.UserInfoDataAccess();
        private static readonly TALRENIX.LMS.DataAccess.SQLServer.User.StudentBaseInfoDataAccess studentBaseInfoDal = new TALRENIX.LMS.DataAccess.SQLServer.User.StudentBaseInfoDataAccess();
        private static readonly TALRENIX.LMS.DataAccess.Oracle.StudentInfo.StudentInfoDataAccess studentInfoDalOracle = new TALRENIX.LMS.DataAccess.Oracle.StudentInfo.StudentInfoDataAccess();

        /// <summary>
        /// 根据参数获取对象
        ///</summary>
        ///<param name="account">所要获取用户帐号。</param>
        /// <returns>取得的用户信息表对象。</returns>
        /// <example>
        /// <code>
        ///string account = "admin";//用户帐号
        ///UserInfo userInfo = new JallanorUserInfoLogic().GetUserByLoginName(account);
        /// </code>
        /// </example>
        public UserInfo GetUserByLoginName(string account)
        {
            UserInfo userInfo = null;
            // A null result here means no local account with that login name; UserLogin relies on
            // this to decide whether to fall back to the student-record check.
            userInfo = userInfoDal.GetByLoginName(account);
            return userInfo;
        }
        /// <summary>
        /// 是否存在此用户
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public bool IsExistsUser(string userName)
        {
            TALRENIX.LMS.DataAccess.Oracle.User.UserInfoDataAccess dataAccess = new TALRENIX.LMS.DataAccess.Oracle.User.UserInfoDataAccess();
            return dataAccess.IsExistsUser(userName);
        }
        /// <summary>
        /// 根据登录帐号返回学生基本信息
        /// </summary>
        /// <param name="LoginName">登录帐号</param>
        /// <returns>StudentBaseInfo</returns>
        public StudentBaseInfo GetStudentBaseInfoByLoginName(string LoginName)
        {
            TALRENIX.LMS.DataAccess.Oracle.User.UserInfoDataAccess dataAccess = new TALRENIX.LMS.DataAccess.Oracle.User.UserInfoDataAccess();
            return dataAccess.GetStudentBaseInfoByLoginName(LoginName);
        }
        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <example>
        /// This sample shows how to call the <see cref="UserLogin(string,string)"/> method.
        /// <code>
        /// string username = "username";
        /// string password = "password";
        /// new JallanorUserInfoLogic().UserLogin(username,password);
        /// </code>
        /// </example>
        public UserInfo UserLogin(string username, string password)
        {
            // Both credentials must be non-empty; null or "" throws ArgumentNullException before
            // any lookup is made.
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException("userName", "用户名为空！");
            }
            if (string.IsNullOrEmpty(password))
            {
                throw new ArgumentNullException("password", "密码为空！");
            }

            UserInfo UserInfo = GetUserByLoginName(username);
            if (UserInfo == null)
            {
                //到学生学籍数据库中验证学生用户合法性
                StudentBaseInfoLogic StudentBaseInfoLogic = new StudentBaseInfoLogic();
                StudentBaseInfo StudentBaseInfo = null;
                // CheckUserInfo returns a status code. 0 means no such account, 1 means the
                // student was found and its out record becomes the user, and 2 means the check
                // failed. Both 0 and 2 throw.
                switch (StudentBaseInfoLogic.CheckUserInfo(username, out StudentBaseInfo))
                {
                    case 0:
                        {
                            throw new Exception("无此帐户！");
                        }
                    case 1:
                        {
                            // The StudentBaseInfo is assigned straight to the UserInfo variable,
                            // so the password check below runs against the student record.
                            UserInfo = StudentBaseInfo;
                            break;
                        }
                    case 2:
                        {
                            throw new Exception("登录失败，请重新登录或与管理员联系！");
                        }
                }
            }
            // The password is compared by exact string equality with the stored value. A mismatch
            // throws the same message as status 2, so the caller cannot tell the two cases apart.
            if (UserInfo.PassWord != password)
            {
                throw new Exception("登录失败，请重新登录或与管理员联系！");
            }

            return UserInfo;
        }
        /// <summary>
        /// 用户注册
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        public bool UserRegister(string username, string password, string email)
        {
            UserInfo User = new UserInfo();
            User.LoginName = username;
            User.PassWord = password;
            User.Email = email;

            // The Oracle data-access object is created before the name check but is used only in
            // the registration branch.
            TALRENIX.LMS.DataAccess.Oracle.User.UserInfoDataAccess orauserinfo = new TALRENIX.LMS.DataAccess.Oracle.User.UserInfoDataAccess();

            //校验用户名
            if (IsExistsUser(User.LoginName))
            {
                throw new Exception("用户注册失败:用户名已存在！");

            }
            else
            {
                // Filled by OraUserRegist through ref. A non-empty value is required later to
                // create the local record.
                string oldpass = string.Empty;
                //先注册到辅助数据库的User表
                try
                {
                    orauserinfo.OraUserRegist(User, ref oldpass);
                }
                catch (Exception ex)
                {
                    // Any Oracle registration error is wrapped with a registration-failed message;
                    // the original exception is kept as InnerException.
                    throw new Exception("用户注册失败！", ex);
                }

                // Local registration happens only when the Oracle step set a positive UserID on
                // the entity and returned an old password. Otherwise the name is reported as
                // already taken.
                if (User.UserID > 0 && !string.IsNullOrEmpty(oldpass))
                {
                    //延续原始密码
                    //注册到userinfo表
                    try
                    {
                        TALRENIX.LMS.DataAccess.SQLServer.User.UserInfoDataAccess local_userinfo = new TALRENIX.LMS.DataAccess.SQLServer.User.UserInfoDataAccess();
                        // The local record is written with oldpass, not the password the caller
                        // entered. Any exception here is swallowed, so the method still returns
                        // true once the Oracle step succeeded.
                        local_userinfo.SqlUserRegist(User, oldpass);
                    }
                    catch
                    {
                        //一般为此用户已经注册过了
                    }
                }
                else
                {
                    throw new Exception("用户名已经存在，请重新输入用户名注册！");
                }
            }
            // Every path that does not throw returns true, so callers should treat exceptions as
            // the failure signal.
            return true;
        }

        /// <summary>
        /// 根据UserID获取用户信息
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public TALRENIX.LMS.BusinessEntities.Interactive.UserInfo GetUserByUserID(int userID)
        {
            // Returns null when the user is missing from the local user table; the Oracle and
            // interactive lookups are then skipped.
            UserInfo userInfo = userInfoDal.GetByUserID(userID);
            TALRENIX.LMS.BusinessEntities.Interactive.UserInfo interactiveUserInfo = null;
            TALRENIX.LMS.DataAccess.SQLServer.Interactive.UserInfoDataAccess interactiveUserInfoDal = new TALRENIX.LMS.DataAccess.SQLServer.Interactive.UserInfoDataAccess();
            if (userInfo != null)
            {
                // Reuses the stored interactive profile if one exists. Otherwise it starts a new
                // one holding only UserID, which is not saved here.
                interactiveUserInfo = interactiveUserInfoDal.GetById(userID);
                if (interactiveUserInfo == null)
                {
                    interactiveUserInfo = new TALRENIX.LMS.BusinessEntities.Interactive.UserInfo();
                    interactiveUserInfo.UserID = userID;
                }
                TALRENIX.LMS.DataAccess.Oracle.User.UserInfoDataAccess oracleUserInfoDal = new TALRENIX.LMS.DataAccess.Oracle.User.UserInfoDataAccess();
                // The Oracle record overwrites name, login, email and card number on the profile,
                // so those four fields always come from Oracle rather than the interactive table.
                StudentBaseInfo studentBaseInfo = oracleUserInfoDal.getUserInfobyUserID(userID);
                interactiveUserInfo.RealName = studentBaseInfo.RealName;
                interactiveUserInfo.LoginName = studentBaseInfo.LoginName;
                interactiveUserInfo.Email = studentBaseInfo.Email;
                interactiveUserInfo.OpenStudentCardNo = studentBaseInfo.OpenStudentCardNo;
            }
            return interactiveUserInfo;
        }

        /// <summary>
        /// 保存用户详细信息
        /// </summary>
        /// <param name="userInfo"></param>
        /// <returns></returns>
		public bool SaveUserInfo(TALRENIX.LMS.BusinessEntities.Interactive.UserInfo userInfo)
        {
            // SaveUserInfo requires the user to exist in the local user table; otherwise it throws
            // before any update.
            UserInfo oldUserInfo = userInfoDal.GetByUserID(userInfo.UserID);
            TALRENIX.LMS.DataAccess.SQLServer.Interactive.UserInfoDataAccess interactiveUserInfoDal = new TALRENIX.LMS.DataAccess.SQLServer.Interactive.UserInfoDataAccess();
            if (oldUserInfo == null)
            {
                throw new Exception("用户ID不存在！");
            }

            StudentInfoLogic StudentInfo = new StudentInfoLogic();
            // The real name is updated through StudentInfoLogic first. The interactive profile is
            // written only if that update returns true, and a false result throws instead.
            if (StudentInfo.UpdateRealName(userInfo.UserID, userInfo.RealName) == true)
            {
                // The record is inserted if there is no interactive profile for this UserID yet;
                // otherwise the existing profile is updated.
                if (interactiveUserInfoDal.GetById(userInfo.UserID) == null)
                {
                    interactiveUserInfoDal.Add(userInfo);
                }
                else
                {
                    interactiveUserInfoDal.Save(userInfo);
                }
            }
            else
            {
                throw new Exception("更新用户真实姓名出错！");
            }
            return true;
        }

        /// <summary>
        /// 更改密码
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="oldPassword"></param>
        /// <param name="newPassword"></param>
        public bool ChangePassword(int userId, string oldPassword, string newPassword)
        {
            UserInfo userInfo = userInfoDal.GetByUserID(userId);
            if (userInfo == null)
            {
                throw new Exception("用户ID不存在！");
            }
            // The old password must equal the locally stored one exactly before Oracle is touched.
            if (userInfo.PassWord != oldPassword)
            {
                throw new Exception("旧密码错误！");
            }
            string strPassword;
            bool iReturn = false;

            // Oracle is updated first. On false, strPassword carries the error text, which is
            // logged as the error message and detail, and the local password is left unchanged.
            iReturn = studentInfoDalOracle.ChangePassword(userId, newPassword, out strPassword);
            if (iReturn == false)
            {
                LogHelper.WriteErrorLog(0, strPassword,
                   strPassword, "Student Change Password, @ TALRENIX.LMS.DataAccess.Oracle.StudentInfo.StudentInfoDataAccess.ChangePassword", null, null);
                return false;
            }
            // The local password is changed only after Oracle succeeds. A business-log entry with
            // the user ID then records the change.
            userInfoDal.ChangePassword(userId, newPassword);
            LogHelper.WriteBusinessLog(LogEventEnum.UserChangePassword, string.Format("用户ID：{0}", userId), null);
            return true;
        }

        /// <summary>
        /// 得到密码
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public string GetPassWord(string username)
        {
            // Returns the stored password of the user found by login name through the same local
            // lookup used by UserLogin.
            UserInfo logindetail = GetUserByLoginName(username);
            return logindetail.PassWord;
        }
        /// <summary>
        /// 得到密码
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public string GetPassWord(int UserID)
        {
            // Looks the user up by numeric ID in the local user table instead of by login name.
            UserInfo logindetail = userInfoDal.GetByUserID(UserID);
            return logindetail.PassWord;
        }
    }
}
