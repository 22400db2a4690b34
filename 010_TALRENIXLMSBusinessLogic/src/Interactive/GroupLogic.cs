/*
 * Looks up group names, lists groups a page at a time and changes group status in bulk, all
 * through one shared data-access object. The paged query saves its total record count in an
 * instance field, and GetRowCount returns that saved count. So GetRowCount only gives a useful
 * number after GetDetailPagedList has run on the same instance.
 */
using System.Collections.Generic;
using TALRENIX.LMS.DataAccess.SQLServer.Interactive;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Interactive.Exceptions;

namespace TALRENIX.LMS.BusinessLogic.Interactive
{
    /// <summary>
    /// 圈子业务逻辑类
    /// </summary>
    public class GroupLogic
    {
        /// <summary>
        /// Static, so every GroupLogic instance uses this one data-access object.
        /// </summary>
        private static readonly GroupDataAccess groupDal = new GroupDataAccess();

        /// <summary>
        /// 最近一次分页查询的记录总数
        /// </summary>
        private int totalRecords;

        /// <summary>
        /// 获取圈子名称
        /// </summary>
        /// <param name="groupID">圈子ID</param>
        /// <returns>圈子名称</returns>
        public string GetGroupName(int groupID)
        {
            Group group = groupDal.GetById(groupID);
            // A null result means no group has this ID, so the method throws instead of returning
            // a name.
            if (group == null)
            {
                throw new GroupNotFoundException(groupID);
            }
            return group.GroupName;
        }

        /// <summary>
        /// 分页获取圈子详细信息
        /// </summary>
        /// <param name="memberID">成员ID，null 为不限</param>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>圈子列表</returns>
        public List<Group> GetDetailPagedList(int? memberID, int startRowIndex, int maximumRows, string sortExpression, GroupCriteria criteria)
        {
            // The out argument overwrites totalRecords on each call, so the count always matches
            // the last page fetched.
            return groupDal.GetDetailPagedList(memberID, startRowIndex, maximumRows, sortExpression, criteria, out this.totalRecords);
        }

        /// <summary>
        /// 取得 GetDetailPagedList 同一实例上一次查询的记录总数
        /// </summary>
        public int GetRowCount(int? memberID, int startRowIndex, int maximumRows, string sortExpression, GroupCriteria criteria)
        {
            // All arguments are ignored; the result is 0 until GetDetailPagedList has run on this
            // instance.
            return this.totalRecords;
        }

        /// <summary>
        /// 批量设置圈子状态
        /// </summary>
        /// <param name="groupIDs">圈子ID串</param>
        /// <param name="status">圈子状态</param>
        public void UpdateGroupStatus(string groupIDs, GroupStatusEnum status)
        {
            // The ID string and status go to the data layer unchanged, with no check here.
            groupDal.UpdateGroupStatus(groupIDs, status);
        }
    }
}
