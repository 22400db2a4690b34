/*
 * Manages user accounts that are kept in both a SQL Server store and an Oracle store. Lookups read
 * SQL Server by login name and can fill in teacher or student details, falling back to an OSCN
 * lookup. A password change updates Oracle by user type, then SQL Server, then the campus mailbox
 * for non-teachers. It reports the result as a ChangeStatus code. Registration rejects existing
 * names, creates the user in Oracle, then copies it to SQL Server with the transaction code Oracle
 * returned.
 */
#region Using directives

using System;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess.Oracle;

using dalOra = TALRENIX.LMS.DataAccess.Oracle;
using LMSOraDAL = TALRENIX.LMS.DataAccess.Oracle.User;
using dataAcc = TALRENIX.LMS.DataAccess.SQLServer.User;
#endregion

namespace TALRENIX.LMS.BusinessLogic.User
{
	public class UserInfoLogic
	{
        /// <summary>
        /// These data-access objects are static, so every instance and thread shares them.
        /// </summary>
        private static readonly dataAcc.UserInfoDataAccess userInfoDal = new TALRENIX.LMS.DataAccess.SQLServer.User.UserInfoDataAccess();
        private static readonly dataAcc.TeacherBaseInfoDataAccess teacherBaseInfoDataAccess = new dataAcc.TeacherBaseInfoDataAccess();
        private static readonly dataAcc.StudentBaseInfoDataAccess studentBaseInfoDal = new dataAcc.StudentBaseInfoDataAccess();
        private static readonly dalOra.StudentInfo.StudentInfoDataAccess studentInfoDalOracle = new dalOra.StudentInfo.StudentInfoDataAccess();
        private static readonly dalOra.TeacherInfo.TeacherInfoDataAccess teacherInfoDalOracle = new dalOra.TeacherInfo.TeacherInfoDataAccess();

        /// <summary>
        /// ChangePassword的返回值
        /// </summary>
        public enum ChangeStatus
        {
            /// <summary>成功</summary>
            Success = 1,
            /// <summary>修改帐户信息失败</summary>
            DbFailure = -1,
            /// <summary>无法连接到邮件服务器</summary>
            MailFailure = -2,
            /// <summary>修改邮箱密码失败</summary>
            AllFailure = -3
        }

        /// <summary>
        /// 根据登录名读出用户基本信息
        /// </summary>
        /// <param name="account">用户登录账号</param>
        /// <returns>对应的用户基本对象</returns>
        public UserInfo GetUserByLoginName(string account)
        {
            // Returns the data layer's result directly, including null when no login matches.
            UserInfo userInfo = null;
            userInfo = userInfoDal.GetByLoginName(account);
            return userInfo;
        }

        public TeacherBaseInfo GetTeacherInfoByID(int teacherID)
        {
            // Forwards the ID and returns the teacher record unchanged.
            return teacherBaseInfoDataAccess.GetById(teacherID);
        }
        /// <summary>
        /// 根据登录名或身份证号读出用户基本信息
        /// </summary>
        /// <param name="account">用户登录账号</param>
        /// <returns>对应的用户基本对象</returns>
        public UserInfo GetUserByLoginNameOrOSCN(string account)
        {
            UserInfo userInfo = null;
            userInfo = userInfoDal.GetByLoginName(account);
            // If a login matches, the same object is filled with teacher or student details. The
            // casts need the runtime type to match UserType, or they throw InvalidCastException.
            // Other user types are returned without extra details.
            if (userInfo != null)
            {
                switch (userInfo.UserType)
                {
                    case UserTypeEnum.Teacher:
                        // The return value is not used, so the details must be written into the
                        // passed object for them to show.
                        teacherBaseInfoDataAccess.GetById((TeacherBaseInfo)userInfo);
                        break;
                    case UserTypeEnum.Student:
                    case UserTypeEnum.Audit:  //1s加入
                        studentBaseInfoDal.GetById((StudentBaseInfo)userInfo);
                        break;
                }
            }
            else
            {
                // If no login matches, the account is tried as an OSCN, and that result, null or
                // not, is returned.
                userInfo = studentBaseInfoDal.GetByOSCN(account);
            }
            return userInfo;
        }        
        /// <summary>
        /// 修改个人口令
        /// </summary>
        /// <param name="userType">用户类型</param>
        /// <param name="userId">用户标识</param>
        /// <param name="email">用户EMAIL</param>
        /// <param name="password">密码</param>
        /// <returns>操作结果</returns>
        public int ChangePassword(UserTypeEnum userType, int userId, string email, string password)
        {
            string strSqlRes;
            bool bRes;
            int UserId = 0;
            string p_input = null;
            string p_input2 = null;
            // Oracle is updated first. If it reports failure, an error is logged and DbFailure
            // (-1) is returned before SQL Server or mail is touched.
            switch (userType)
            {
                case UserTypeEnum.Teacher:                    
                    bRes = teacherInfoDalOracle.ChangePassword(userId, password,out strSqlRes);
                    if (!bRes)
                    {
                        BusinessLogic.Logging.LogHelper.WriteErrorLog(UserId, (strSqlRes), (strSqlRes), "Teacher Change Password, @ TALRENIX.LMS.DataAccess.Oracle.TeacherInfo.TeacherInfoDataAccess.ChangePassword", p_input, p_input2);
                        return (int)ChangeStatus.DbFailure;
                    }
                    break;
                case UserTypeEnum.Student:
                case UserTypeEnum.Audit:  //1s加入
                case UserTypeEnum.Consultant: //8s加入
                    bRes = studentInfoDalOracle.ChangePassword(userId, password, out strSqlRes);
                    if (!bRes)
                    {
                        BusinessLogic.Logging.LogHelper.WriteErrorLog(UserId, (strSqlRes), (strSqlRes), "Student Change Password, @ TALRENIX.LMS.DataAccess.Oracle.StudentInfo.StudentInfoDataAccess.ChangePassword", p_input, p_input2);
                        return (int)ChangeStatus.DbFailure;
                    }                    
                    break;
                default:
                    // Any other user type throws before any store is changed.
                    throw new ArgumentOutOfRangeException("userType");
            }

            // Runs only after Oracle succeeded; its result is not checked.
            userInfoDal.ChangePassword(userId, password);

            //Needless change password for teacher's email
            if (userType != UserTypeEnum.Teacher)
            {
                int iRes = 0;
                if (email.ToLower().IndexOf("@campus.example") > 0)
                {
                    iRes = Open.Foundation.Utils.MailUtility.ChangePassword(email, Open.Security.Provider.CrypProvider.Decryptor(password));
                    if (iRes == 0)
                    {
                        return (int)ChangeStatus.AllFailure;
                    }
                    if (iRes == -1)
                    {
                        return (int)ChangeStatus.MailFailure;
                    }
                }
                else
                {
                    iRes = 1;
                }
            }
            // The success entry is logged only when every required step has passed.
            BusinessLogic.Logging.LogHelper.WriteBusinessLog(BusinessLogic.Logging.LogEventEnum.UserChangePassword, string.Format("用户ID：{0}", userId), null);
            return (int)ChangeStatus.Success;
        }

        public bool IsExistsUser(string userName)
        {
            // A new Oracle data-access object per call, unlike the shared static fields.
            LMSOraDAL.UserInfoDataAccess oracleUserInfoDal = new LMSOraDAL.UserInfoDataAccess();
            return oracleUserInfoDal.IsExistsUser(userName);
        }

        public void UserRegister(UserInfo user)
        {
            LMSOraDAL.UserInfoDataAccess oracleUserInfoDal = new LMSOraDAL.UserInfoDataAccess();

            // A duplicate name is rejected before anything is written.
            if (IsExistsUser(user.LoginName))
            {
                throw new Exception("用户注册失败:用户名已存在！");
            }
            string transactionCode = string.Empty;
            try
            {
                // Oracle creates the user and returns a transaction code by ref. Any exception is
                // rewrapped with the original as InnerException.
                oracleUserInfoDal.OraUserRegist(user, ref transactionCode);
                
            }
            catch (Exception e)
            {
                throw new Exception("用户注册失败！", e);
            }
            // Registration counts as created only if user.UserID is positive and a transaction
            // code came back. Otherwise it throws.
            if (user.UserID > 0 && !string.IsNullOrEmpty(transactionCode))
            {
                try
                { 
                    dataAcc.UserInfoDataAccess sqlServerUserInfoDal = new TALRENIX.LMS.DataAccess.SQLServer.User.UserInfoDataAccess();
                    // The SQL Server copy uses Oracle's transaction code. Exceptions from it are
                    // caught and dropped, so the method still returns normally.
                    sqlServerUserInfoDal.SqlUserRegist(user, transactionCode);
                }
                catch
                { 
                    
                }
            }
            else
            {
                throw new Exception("用户名已经存在，请重新输入用户名注册！");
            }
        }

        /// <summary>
        /// Follows the same steps as the overload above, except that the card number and source
        /// flag code are passed to the Oracle registration.
        /// </summary>
        public void UserRegister(UserInfo user, string OpenPXCardNo, string SourceFlagCode)
        {
            LMSOraDAL.UserInfoDataAccess oracleUserInfoDal = new LMSOraDAL.UserInfoDataAccess();

            if (IsExistsUser(user.LoginName))
            {
                throw new Exception("用户注册失败:用户名已存在！");
            }
            string transactionCode = string.Empty;
            try
            {
                oracleUserInfoDal.OraUserRegist(user, OpenPXCardNo, SourceFlagCode, ref transactionCode);

            }
            catch (Exception e)
            {
                throw new Exception("用户注册失败！", e);
            }
            if (user.UserID > 0 && !string.IsNullOrEmpty(transactionCode))
            {
                try
                {
                    dataAcc.UserInfoDataAccess sqlServerUserInfoDal = new TALRENIX.LMS.DataAccess.SQLServer.User.UserInfoDataAccess();
                    sqlServerUserInfoDal.SqlUserRegist(user, transactionCode);
                }
                catch
                {

                }
            }
            else
            {
                throw new Exception("用户名已经存在，请重新输入用户名注册！");
            }
        }
	}
}
