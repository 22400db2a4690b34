/*
 * User operations built on an instance-owned UserDataAccess. Save picks insert or update from the
 * user's ID, and the two lookups turn an empty result into a SecurityException whose message comes
 * from ExceptionResource.
 */
using System;
using TALRENIX.LMS.DataAccess.SQLServer.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    using System.Security;
    using Caching;
    using TALRENIX.LMS.BusinessEntities.Security;
    using TALRENIX.LMS.BusinessLogic.Security.Exceptions;
    using TALRENIX.LMS.BusinessLogic.Security.Resources;
    using TALRENIX.LMS.DataAccess.SQLServer;
    /// <summary>
    /// 用户服务类
    /// </summary>
    public class UserLogic
    {        

        /// <summary>
        /// Each UserLogic instance creates and keeps its own data access object.
        /// </summary>
        private TALRENIX.LMS.DataAccess.SQLServer.Security.IDataAccess DAL = new UserDataAccess();


        #region 公共方法

        #region Save(保存用户信息)
        /// <summary>
        /// 保存用户
        /// </summary>
        /// <param name="user">实体用户</param>
        public void Save(User user)
        {
            // A UserID of 0 marks a user that has not been stored yet. Any other value, negatives
            // included, is treated as an update.
            if (user.UserID == 0)
            {
                DAL.Add(user);
            }
            else
            {
                DAL.Update(user);
            }
        }
        #endregion
        #region Remove(删除指定用户)
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="user">删除用户</param>
        public void Remove(User user)
        {
            DAL.Delete(user);
        }
        #endregion

        #region GetUserByID(按ID查询用户)
        /// <summary>
        /// 按ID查询用户
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns></returns>
        public User GetUserByID(int userID)
        {
            // Query with an int returns an object that is cast to User. A null result passes the
            // cast and is then turned into the exception below.
            User user = (User)DAL.Query(userID);
            if (user == null) throw new Exceptions.SecurityException(string.Format(ExceptionResource.NotFoundUserByIDException, userID)); 
            return user;
        }
        #endregion

        #region GetUserByLoginName(根据登录名查询指定用户)
        /// <summary>
        /// 根据登录名查询指定用户
        /// </summary>
        /// <param name="loginName">用户登录名</param>
        /// <returns>实体对象</returns>
        public User GetUserByLoginName(string loginName)
        {
            // The login name is placed inside a quoted SQL condition with each single quote
            // doubled, so O'Neil becomes O''Neil. A null loginName throws NullReferenceException
            // at Replace.
            User[] users = (User[] )DAL.Query(string.Format(" AND LoginName='{0}'", loginName.Replace("'","''")));
            // When no user matches, the exception message is formatted with the login name as it
            // was given, before any quotes were doubled.
            if (users.Length == 0) throw new Exceptions.SecurityException(string.Format(ExceptionResource.NotFoundUserByLoginNameException,loginName));
            // If more than one user matches, the first one returned by the data access layer is
            // used.
            return users[0];
        }
        #endregion     
        #endregion      
    }
}
