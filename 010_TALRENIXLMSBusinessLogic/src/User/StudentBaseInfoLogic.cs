/*
 * Student accounts are read from an Oracle student registry and written to the platform's SQL
 * Server tables, and each successful write is recorded through StudentBaseInfoLog. CheckUserInfo
 * copies a registry student into the platform user table. RegisterStudent creates a mail account
 * first, and only then switches the student's login name, email and password to it. The two SQL
 * Server data access objects are static and shared by all instances, while the Oracle one is
 * created on each call.
 */
using System;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.User.Logging;

namespace TALRENIX.LMS.BusinessLogic.User
{
    /// <summary>
    /// 学生基本信息业务逻辑类
    /// </summary>
    public class StudentBaseInfoLogic
    {
        private static readonly TALRENIX.LMS.DataAccess.SQLServer.User.StudentBaseInfoDataAccess studentBaseInfoDal = new TALRENIX.LMS.DataAccess.SQLServer.User.StudentBaseInfoDataAccess();
        private static readonly TALRENIX.LMS.DataAccess.SQLServer.User.UserInfoDataAccess userInfoDal = new TALRENIX.LMS.DataAccess.SQLServer.User.UserInfoDataAccess();

        /// <summary>
        /// 根据学生编号读出学生基本信息，没有时返回null
        /// </summary>
        public StudentBaseInfo GetById(int studentID)
        {
            return studentBaseInfoDal.GetById(studentID);
        }

        /// <summary>
        /// 按学生的StudentID从库里读出最新的学生基本信息，填入传入的对象
        /// </summary>
        public StudentBaseInfo GetById(StudentBaseInfo studentBaseInfo)
        {
            return studentBaseInfoDal.GetById(studentBaseInfo);
        }

        /// <summary>
        /// 到学生学籍数据库中验证学生用户合法性，合法时把学生加入本平台的用户表
        /// </summary>
        /// <param name="loginName">登录名</param>
        /// <param name="student">学籍库中的学生，不存在时为null</param>
        /// <returns>0：学籍库中无此帐户；1：验证通过，已加入本平台；2：加入本平台失败</returns>
        public int CheckUserInfo(string loginName, out StudentBaseInfo student)
        {
            TALRENIX.LMS.DataAccess.Oracle.User.UserInfoDataAccess oracleUserInfoDal = new TALRENIX.LMS.DataAccess.Oracle.User.UserInfoDataAccess();
            student = oracleUserInfoDal.GetStudentBaseInfoByLoginName(loginName);
            if (student == null)
            {
                return 0;
            }
            // If AddUser throws, 2 is returned and no log entry is written, but student still
            // holds the registry record for the caller.
            try
            {
                studentBaseInfoDal.AddUser(student);
            }
            catch (Exception)
            {
                return 2;
            }
            StudentBaseInfoLog.WriteLog(student, BaseOperationEnum.Add);
            return 1;
        }

        /// <summary>
        /// 为学生开通邮箱：在邮件服务器上建立邮箱帐户，并把学生的登录名、邮箱和密码改为该帐户的
        /// </summary>
        /// <param name="studentID">学生编号</param>
        /// <param name="openStudentCardNo">学习卡号</param>
        /// <param name="mailName">邮箱名（即新的登录名）</param>
        /// <param name="password">密码</param>
        /// <param name="universityCode">院校代码，zj002的邮箱在合作方邮件域下</param>
        /// <returns>1：成功；-1：邮箱名已被他人使用；-2：无法连接到邮件服务器；-3：增加邮箱失败</returns>
        public int RegisterStudent(int studentID, string openStudentCardNo, string mailName, string password, string universityCode)
        {
            UserInfo owner = userInfoDal.GetByLoginName(mailName);
            // A login name already held by this same student is allowed, so a student can
            // re-register their own name.
            if (owner != null && owner.UserID != studentID)
            {
                return -1;
            }
            // Only zj002, compared ignoring case, gets the partner domain; any other code,
            // including null, gets the campus domain.
            string email = mailName + (string.Equals(universityCode, "zj002", StringComparison.OrdinalIgnoreCase) ? "@partner-mail.example" : "@campus-mail.example");
            // A result of -1 from AddAccount maps to -2 and 0 maps to -3. Any other value falls
            // through, so the account change and the log run only after the mailbox has been
            // created.
            switch (Open.Foundation.Utils.MailUtility.AddAccount(email, password))
            {
                case -1:
                    return -2;
                case 0:
                    return -3;
            }
            studentBaseInfoDal.ChangeUserAccount(studentID, mailName, email, password);
            StudentBaseInfoLog.WriteLog(studentID, BaseOperationEnum.Save);
            return 1;
        }
    }
}
