namespace TALRENIX.LMS.BusinessLogic.Interactive
{
    using System.Collections.Generic;
    using System.Data;
    using System.Transactions;

    using TALRENIX.LMS.BusinessEntities;
    using TALRENIX.LMS.DataAccess.SQLServer.Interactive;
    using TALRENIX.LMS.BusinessLogic.Logging;
    using TALRENIX.LMS.BusinessLogic.Interactive.Logging;
    using TALRENIX.LMS.BusinessEntities.Interactive;
    using TALRENIX.LMS.BusinessLogic.Interactive.Exceptions;

    /// <summary>
    /// 表"LMS_Friends"的逻辑类
    /// </summary>
    public class FriendsLogic
    {
        /// <summary>
        /// FriendsDataAccess对象
        /// </summary>
        private static readonly FriendsDataAccess friendsDal = new FriendsDataAccess();

        /// <summary>
        /// 查询总记录数
        /// </summary>
        private int totalRecords = 0;

        /// <summary>
        /// 获取分页结果集
        /// </summary>
        /// <param name="startRowIndex">起始索引</param>
        /// <param name="maximumRows">页大小</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="userID">users的id</param>
        /// <param name="friendGroupID">好友组id</param>
        /// <param name="status">好友列表状态</param>
        /// <param name="friendsNickName">昵称</param>
        /// <returns>分页结果集</returns>
        public List<Friends> GetPagedListByUserIDAndFriendsGroupID(int startRowIndex, int maximumRows, string sortExpression, int userID, int friendGroupID, int status, string friendsNickName)
        {
            // The total count is written into this instance's field, so GetRowCount only returns
            // it when called afterwards on the same instance, as an ObjectDataSource pair does.
            return friendsDal.GetPagedListByUserIDAndFriendsGroupID(startRowIndex, maximumRows, sortExpression, userID, friendGroupID, status, friendsNickName, out totalRecords);
        }

        /// <summary>
        /// 分页获取DataTable实体对象
        /// </summary>
        /// <param name="startRowIndex">起始记录下标</param>
        /// <param name="maximumRows">查询的记录数</param>
        /// <param name="sortExpression">排序表达式，可为空或null</param>
        /// <param name="userID">用户ID</param>
        /// <param name="friendGroupID">好友组ID</param>
        /// <param name="status">状态</param>
        /// <param name="friendsNickName">昵称</param>
        /// <returns>DataTable实体集合</returns>
        public DataSet GetFIFriendsPagedList(int startRowIndex, int maximumRows, string sortExpression, int userID, int friendGroupID, int status, string friendsNickName)
        {
            // The filters are packed into a criteria object and turned into a criteria string,
            // instead of being passed one by one as the List-returning overload does.
            FriendsCriteria criteria = new FriendsCriteria();
            criteria.UserID = userID;
            criteria.FriendsGroupID = friendGroupID;
            criteria.Status = status;
            criteria.FriendsNickName = friendsNickName;
            // This DataSet overload also overwrites totalRecords, so whichever list call ran last
            // on this instance decides what GetRowCount reports.
            return friendsDal.GetFIFriendsPagedList(startRowIndex, maximumRows, sortExpression, criteria.ToCriteria(),  out totalRecords);
        }
        /// <summary>
        /// 获取好友列表的总记录数
        /// </summary>
        /// <param name="startRowIndex">起始索引</param>
        /// <param name="maximumRows">页大小</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="userID">users的id</param>
        /// <param name="friendGroupID">好友组id</param>
        /// <param name="status">好友列表状态</param>
          /// <param name="friendsNickName">昵称</param>
        /// <returns>总记录数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, int userID, int friendGroupID, int status, string friendsNickName)
        {
            // The arguments are ignored and no query is run. The value is the count left by the
            // last paged call on this instance, or 0 if none has run yet.
            return totalRecords;
        }

        /// <summary>
        /// 根据用户id和好友id获取好友关系
        /// 
        /// </summary>
        /// <param name="userID">user的id</param>
        /// <param name="friendID">好友id</param>
        /// <returns>好友关系</returns>
        public FriendshipEnum GetFriendship(int userID, int friendID)
        {
            // Asking about oneself is answered without a lookup, even when a row pairing the user
            // with itself exists.
            if (userID == friendID)
            {
                return FriendshipEnum.Self;
            }
            else
            {
                // The lookup is directional, by userID then friendID. A row stored only the other
                // way round is not found here.
                Friends friends = GetByUserIDFriendID(userID, friendID);
                // Only status 1 counts as a friend. A row with any other status, or no row at all,
                // gives None.
                if (friends != null && friends.Status == 1) //正常
                {
                    return FriendshipEnum.Friend;
                }
                else
                {
                    return FriendshipEnum.None;
                }
            }
        }

        /// <summary>
        /// 根据users的id和好友的id获取实体对象
        /// </summary>
        /// <param name="userID">users的id</param>
        /// <param name="friendID">好友的id</param>
        /// <returns>users实体对象</returns>
        public Friends GetByUserIDFriendID(int userID, int friendID)
        {
            return friendsDal.GetByUserIDFriendID(userID, friendID);
        }


        #region 我加的
        /// <summary>
        /// 获取分页结果集
        /// </summary>
        /// <param name="startRowIndex">起始索引</param>
        /// <param name="maximumRows">页大小</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="userID">users的id</param>
        /// <param name="status">好友列表状态</param>
        /// <returns>分页结果集</returns>
        public List<Friends> GetPagedListByUserID(int startRowIndex, int maximumRows, string sortExpression, int userID, int status)
        {
            // Like the other paged calls, this refreshes the shared totalRecords that the matching
            // GetRowCount reads.
            return friendsDal.GetPagedListByUserID(startRowIndex, maximumRows, sortExpression, userID,status, out totalRecords);
        }

        /// <summary>
        /// 获取个性化用户的好友列表的总记录数
        /// </summary>
        /// <param name="startRowIndex">起始索引</param>
        /// <param name="maximumRows">页大小</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="userID">users的id</param>
        /// <param name="status">好友列表状态</param>
        /// <returns>总记录数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, int userID, int status)
        {
            // Returns the count from the last paged call on this instance. Its own arguments play
            // no part.
            return totalRecords;
        }

        /// <summary>
        /// 获取分页结果集
        /// </summary>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="userID">users的id</param>
        /// <param name="status">好友列表状态</param>
        /// <returns>分页结果集</returns>
        public List<Friends> GetPagedListByUserID(string sortExpression, int userID, int status)
        {
            // Start 0 with int.MaxValue rows asks for every matching row in one page. The total
            // still lands in totalRecords.
            return friendsDal.GetPagedListByUserID(0, int.MaxValue, sortExpression, userID, status, out totalRecords);
        }

        /// <summary>
        /// 获取个性化用户的好友列表的总记录数
        /// </summary>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="userID">users的id</param>
        /// <param name="status">好友列表状态</param>
        /// <returns>总记录数</returns>
        public int GetRowCount(string sortExpression, int userID, int status)
        {
            // Returns the cached total only. It is valid after
            // GetPagedListByUserID(sortExpression, userID, status) on the same instance.
            return totalRecords;
        }
        #endregion


        /// <summary>
        /// 新增主体
        /// </summary>
        /// <param name="friends">主体对象</param>
        public void Add(Friends friends)
        {
            friendsDal.Add(friends);
            // The log is written only after the data call returns. If that call throws, nothing is
            // logged.
            FriendsLog.WriteLog(friends, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="iD"></param>
        public void Remove(int iD)
        {
            friendsDal.Remove(iD);
            // Logs the id it was given, whether or not a row with that id existed.
            FriendsLog.WriteLog(iD, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="friends"></param>
        public void Remove(Friends friends)
        {
            Remove(friends.ID);
        }

        /// <summary>
        /// 移除对象结合
        /// </summary>
        /// <param name="friendss"></param>
        public void Remove(List<Friends> friendss)
        {
            // Each item is removed and logged on its own, with no transaction around the loop. A
            // failure partway leaves the earlier removals in place.
            foreach (Friends friends in friendss)
            {
                Remove(friends);
            }
        }

        /// <summary>
        /// 保存主体
        /// </summary>
        /// <param name="friends">主体对象</param>
        public void Save(Friends friends)
        {
            friendsDal.Save(friends);
            FriendsLog.WriteLog(friends, BaseOperationEnum.Save);
        }

        /// <summary>
        /// 根据主体的id获取实体对象
        /// </summary>
        /// <param name="iD">主体的id</param>
        /// <returns>主体实体对象</returns>
        public Friends GetById(int iD)
        {
            Friends friends = friendsDal.GetById(iD);
            // A missing row raises FriendsNotFoundException rather than returning null, unlike
            // GetByUserIDFriendID.
            if (friends == null)
            {
                throw new FriendsNotFoundException(iD);
            }
            return friends;
        }

        /// <summary>
        /// 获取主体的集合
        /// </summary>
        /// <returns>分页结果集</returns>
        public List<Friends> GetAll()
        {
            return friendsDal.GetAll();
        }

        /// <summary>
        /// 获取分页结果集
        /// </summary>
        /// <param name="startRowIndex">起始索引</param>
        /// <param name="maximumRows">页大小</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>分页结果集</returns>
        public List<Friends> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            return friendsDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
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
            // Returns the cached total from GetPagedList. The parameters only match the paged
            // call's signature.
            return totalRecords;
        }
    }
}
