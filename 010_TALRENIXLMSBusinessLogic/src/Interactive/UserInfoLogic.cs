/*
 * Fetches one interactive user's details through a data-access object shared by every instance,
 * and turns a missing record into an exception so callers never get null back.
 */
using TALRENIX.LMS.DataAccess.SQLServer.Interactive;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Interactive.Exceptions;

namespace TALRENIX.LMS.BusinessLogic.Interactive
{
    /// <summary>
    /// 互动用户信息业务逻辑类
    /// </summary>
    public class UserInfoLogic
    {
        private static readonly UserInfoDataAccess userInfoDal = new UserInfoDataAccess();

        /// <summary>
        /// 根据用户ID获取用户详细信息
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns>用户信息</returns>
        public UserInfo GetDetailById(int userID)
        {
            UserInfo userInfo = userInfoDal.GetDetailById(userID);
            // A null from the data layer means no user has this ID; the thrown exception carries
            // the ID.
            if (userInfo == null)
            {
                throw new UserInfoNotFoundException(userID);
            }
            return userInfo;
        }
    }
}
