/*
 * Manages user privacy records by integer ID through one static data-access object. Add, Remove
 * and Save write to the database and then call UserPrivacyLog, so logging depends on the write
 * succeeding. GetPagedList stores the total count in an instance field that GetRowCount returns,
 * which ties the two calls to the same instance and order. GetByUserID returns all privacy entries
 * for one user, and list removal has no enclosing transaction.
 */
namespace TALRENIX.LMS.BusinessLogic.Interactive
{
    using System.Collections.Generic;
    using System.Transactions;

    using TALRENIX.LMS.BusinessEntities;
    using TALRENIX.LMS.DataAccess.SQLServer.Interactive;
    using TALRENIX.LMS.BusinessLogic.Logging;
    using TALRENIX.LMS.BusinessLogic.Interactive.Logging;
    using TALRENIX.LMS.BusinessEntities.Interactive;
    using TALRENIX.LMS.BusinessLogic.Interactive.Exceptions;

    /// <summary>
    /// 表"LMS_UserPrivacy"的逻辑类
    /// </summary>
    public class UserPrivacyLogic
    {
        /// <summary>
        /// UserPrivacyDataAccess对象
        /// </summary>
        private static readonly UserPrivacyDataAccess userPrivacyDal = new UserPrivacyDataAccess();

        /// <summary>
        /// 查询总记录数
        /// </summary>
        private int totalRecords = 0;

        /// <summary>
        /// 新增主体
        /// </summary>
        /// <param name="userPrivacy">主体对象</param>
        public void Add(UserPrivacy userPrivacy)
        {
            // If the insert throws, no log entry is written.
            userPrivacyDal.Add(userPrivacy);
            // Logs by the entity's ID as read after the insert.
            UserPrivacyLog.WriteLog(userPrivacy, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="iD"></param>
        public void Remove(int iD)
        {
            // No existence check is made; unknown IDs go straight to the data layer.
            userPrivacyDal.Remove(iD);
            // The passed ID is logged whether or not a row was deleted.
            UserPrivacyLog.WriteLog(iD, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="userPrivacy"></param>
        public void Remove(UserPrivacy userPrivacy)
        {
            // A null entity throws when ID is read.
            Remove(userPrivacy.ID);
        }

        /// <summary>
        /// 移除对象结合
        /// </summary>
        /// <param name="userPrivacys"></param>
        public void Remove(List<UserPrivacy> userPrivacys)
        {
            // Without a TransactionScope each removal stands alone, and an empty list does
            // nothing.
            foreach (UserPrivacy userPrivacy in userPrivacys)
            {
                // A failure stops the loop, leaving earlier entries removed and logged and later
                // ones untouched.
                Remove(userPrivacy);
            }
        }

        /// <summary>
        /// 保存主体
        /// </summary>
        /// <param name="userPrivacy">主体对象</param>
        public void Save(UserPrivacy userPrivacy)
        {
            // The log is written only after the save returns normally.
            userPrivacyDal.Save(userPrivacy);
            UserPrivacyLog.WriteLog(userPrivacy, BaseOperationEnum.Save);
        }

        /// <summary>
        /// 根据主体的id获取实体对象
        /// </summary>
        /// <param name="iD">主体的id</param>
        /// <returns>主体实体对象</returns>
        public UserPrivacy GetById(int iD)
        {
            // Null from the data layer means no row with this ID.
            UserPrivacy userPrivacy = userPrivacyDal.GetById(iD);
            if (userPrivacy == null)
            {
                // Raises a typed not-found exception, so this method never returns null.
                throw new UserPrivacyNotFoundException(iD);
            }
            return userPrivacy;
        }

        /// <summary>
        /// 获取主体的集合
        /// </summary>
        /// <returns>分页结果集</returns>
        public List<UserPrivacy> GetAll()
        {
            // Returns every privacy row the data layer gives, unpaged.
            return userPrivacyDal.GetAll();
        }

        /// <summary>
        /// 获取分页结果集
        /// </summary>
        /// <param name="startRowIndex">起始索引</param>
        /// <param name="maximumRows">页大小</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>分页结果集</returns>
        public List<UserPrivacy> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Replaces this instance's totalRecords with the count from out; a new instance starts
            // at 0 until this runs.
            return userPrivacyDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// 获取主体的总记录数
        /// </summary>
        /// <param name="startRowIndex">起始索引</param>
        /// <param name="maximumRows">页大小</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>总记录数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // All four parameters are ignored; the value is the count cached by the most recent
            // GetPagedList on this instance.
            return totalRecords;
        }

        /// <summary>
        /// 根据users的id获取隐私设置实体对象列表
        /// </summary>
        /// <param name="userID">user的id</param>
        /// <returns>隐私设置实体对象列表</returns>
        public List<UserPrivacy> GetByUserID(int userID)
        {
            // Unlike GetById, an empty result here is not turned into an exception; the list comes
            // back as the data layer built it.
            return userPrivacyDal.GetByUserID(userID);
        }
    }
}
