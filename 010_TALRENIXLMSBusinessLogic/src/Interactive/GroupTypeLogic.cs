/*
 * Manages group type records by integer ID through one static data-access object shared by all
 * instances. Add, Remove and Save each write first and log second, so a failed write produces no
 * log entry. GetPagedList caches the total count in an instance field that GetRowCount later
 * returns, so both must be called on the same instance. List removal runs item by item with no
 * enclosing transaction.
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
    /// 表"LMS_GroupType"的逻辑类
    /// </summary>
    public class GroupTypeLogic
    {
        /// <summary>
        /// GroupTypeDataAccess对象
        /// </summary>
        private static readonly GroupTypeDataAccess groupTypeDal = new GroupTypeDataAccess();

        /// <summary>
        /// 查询总记录数
        /// </summary>
        private int totalRecords = 0;

        /// <summary>
        /// 新增主体
        /// </summary>
        /// <param name="groupType">主体对象</param>
        public void Add(GroupType groupType)
        {
            // An exception from the insert skips the log write below.
            groupTypeDal.Add(groupType);
            // The log records only GroupTypeID, read from the entity after the insert.
            GroupTypeLog.WriteLog(groupType, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="groupTypeID"></param>
        public void Remove(int groupTypeID)
        {
            // Deletes by ID with no existence check, so an unknown ID reaches the data layer as
            // is.
            groupTypeDal.Remove(groupTypeID);
            // Logged with the passed ID even if no row matched.
            GroupTypeLog.WriteLog(groupTypeID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="groupType"></param>
        public void Remove(GroupType groupType)
        {
            // A null entity throws when GroupTypeID is read.
            Remove(groupType.GroupTypeID);
        }

        /// <summary>
        /// 移除对象结合
        /// </summary>
        /// <param name="groupTypes"></param>
        public void Remove(List<GroupType> groupTypes)
        {
            // There is no TransactionScope here, so each removal commits on its own and an empty
            // list does nothing.
            foreach (GroupType groupType in groupTypes)
            {
                // If an item throws, the earlier items stay removed and logged and the later ones
                // are never attempted.
                Remove(groupType);
            }
        }

        /// <summary>
        /// 保存主体
        /// </summary>
        /// <param name="groupType">主体对象</param>
        public void Save(GroupType groupType)
        {
            // Logging follows a successful save only.
            groupTypeDal.Save(groupType);
            GroupTypeLog.WriteLog(groupType, BaseOperationEnum.Save);
        }

        /// <summary>
        /// 根据主体的id获取实体对象
        /// </summary>
        /// <param name="groupTypeID">主体的id</param>
        /// <returns>主体实体对象</returns>
        public GroupType GetById(int groupTypeID)
        {
            // Null from the data layer means no row with this ID.
            GroupType groupType = groupTypeDal.GetById(groupTypeID);
            if (groupType == null)
            {
                // The typed exception replaces a null return, so callers do not need to check for
                // null.
                throw new GroupTypeNotFoundException(groupTypeID);
            }
            return groupType;
        }

        /// <summary>
        /// 获取主体的集合
        /// </summary>
        /// <returns>分页结果集</returns>
        public List<GroupType> GetAll()
        {
            // Returns the full list from the data layer without paging.
            return groupTypeDal.GetAll();
        }

        /// <summary>
        /// 获取分页结果集
        /// </summary>
        /// <param name="startRowIndex">起始索引</param>
        /// <param name="maximumRows">页大小</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>分页结果集</returns>
        public List<GroupType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Overwrites the instance's totalRecords with the count reported through out; a later
            // GetRowCount on this instance returns it.
            return groupTypeDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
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
            // Ignores every argument and returns the count cached by the last GetPagedList on this
            // instance, or 0 if none ran.
            return totalRecords;
        }
    }
}
