/*
 * Business layer for group chat messages: logged writes, lookups, several paged listings and a
 * status change used for message review. Add, Remove and Save call the shared data access object
 * and then the log writer. Every paged read except GetGroupChatCurrentMsg stores the data layer's
 * total count in the totalRecords field. All GetRowCount overloads return that field unchanged, so
 * a count is only meaningful right after a paged read on the same instance. The group-based
 * methods build a GroupChatCriteria limited to valid messages and sort by send time, newest first.
 */
using System.Collections.Generic;

using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.DataAccess.SQLServer.Interactive;
using TALRENIX.LMS.BusinessLogic.Interactive.Exceptions;
using TALRENIX.LMS.BusinessLogic.Interactive.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Interactive
{
    /// <summary>
    /// 表:Tb_r_GroupChat业务逻辑类
    /// </summary>
    public class GroupChatLogic
    {
        #region 成员变量

        /// <summary>
        /// One data access object is shared by every instance, while the row count field below is
        /// per instance.
        /// </summary>
        private static readonly GroupChatDataAccess groupChatDal = new GroupChatDataAccess();
        
        /// <summary>
        /// 记录总行数
        /// </summary>
        private int totalRecords;

        #endregion

        #region 写操作

        #region Add
        /// <summary>
        /// 添加群组聊天
        /// </summary>
        /// <param name="groupChat">群组聊天对象</param>
        public void Add(GroupChat groupChat)
        {
            groupChatDal.Add(groupChat);
            // Runs only if the insert returned without throwing.
            GroupChatLog.WriteLog(groupChat, BaseOperationEnum.Add);
        }
        #endregion

        #region Remove
        /// <summary>
        /// 删除群组聊天
        /// </summary>
        /// <param name="chatID">聊天ID</param>
        public void Remove(int chatID)
        {
            groupChatDal.Remove(chatID);
            GroupChatLog.WriteLog(chatID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除群组聊天
        /// </summary>
        /// <param name="groupChat">群组聊天对象</param>
        public void Remove(GroupChat groupChat)
        {
            // Only ChatID is read, so a null argument throws before any removal.
            this.Remove(groupChat.ChatID);
        }

        /// <summary>
        /// 删除群组聊天
        /// </summary>
        /// <param name="groupChats">群组聊天对象列表</param>
        public void Remove(List<GroupChat> groupChats)
        {
            // No transaction wraps this loop, so each message is removed and logged on its own. A
            // failure partway leaves the earlier messages removed.
            foreach (GroupChat groupChat in groupChats)
            {
                this.Remove(groupChat);
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// 更新群组聊天
        /// </summary>
        /// <param name="groupChat">群组聊天对象</param>
        public void Save(GroupChat groupChat)
        {
            groupChatDal.Save(groupChat);
            GroupChatLog.WriteLog(groupChat, BaseOperationEnum.Save);
        }
        #endregion

        #endregion

        #region 读操作

        #region GetById

        /// <summary>
        /// 按ID取群组聊天
        /// </summary>
        /// <param name="chatID">群组聊天id</param>
        /// <returns>群组聊天对象</returns>
        public GroupChat GetById(int chatID)
        {
            GroupChat groupChat = groupChatDal.GetById(chatID);
            // A missing row becomes a not-found exception carrying the chat ID.
            if (groupChat == null)
                throw new GroupChatNotFoundException(chatID);

            return groupChat;
        }
        #endregion

        #region GetAll

        /// <summary>
        /// 得到所有群组聊天
        /// </summary>
        /// <returns>群组聊天对象列表</returns>
        public List<GroupChat> GetAll()
        {
            return groupChatDal.GetAll();
        }

        #endregion

        #region GetPagedList

        /// <summary>
        /// 按给定的条件,取群组聊天(分页时)
        /// </summary>
        /// <param name="startRowIndex">开始行索引</param>
        /// <param name="maximumRows">最大行数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>群组聊天对象列表</returns>
        public List<GroupChat> GetPagedList(int startRowIndex, int maximumRows, 
            string sortExpression, string criteria)
        {
            // The out argument is the instance field, so this call overwrites the count stored by
            // any other paged query on this instance.
            return groupChatDal.GetPagedList(startRowIndex, maximumRows,
                sortExpression, criteria, out totalRecords);
        }

        #endregion

        #region GetRowCount

        /// <summary>
        /// 按给定的条件,取群组聊天,返回总件数(分页时)
        /// </summary>
        /// <param name="startRowIndex">开始行索引</param>
        /// <param name="maximumRows">最大行数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>记录总件数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // The parameters are ignored; whichever paged read ran last on this instance decides
            // the value.
            return totalRecords;
        }

        #endregion

        #region GetListByCriteria

        /// <summary>
        /// 按查询对象取群组聊天
        /// </summary>
        /// <param name="criteria">查询条件</param>
        /// <returns>群组聊天对象列表</returns>
        public List<GroupChat> GetListByCriteria(string criteria)
        {
            // Unlike the paged reads, this one neither pages nor touches the stored row count.
            return groupChatDal.GetListByCriteria(criteria);
        }

        #endregion

        #region GetGroupChatCurrentMsg

        /// <summary>
        /// 取某个群聊天天最近N条发送的消息
        /// </summary>
        /// <param name="groupID">群ID</param>
        /// <param name="count">条数</param>
        /// <returns>群消息列表</returns>
        public List<GroupChat> GetGroupChatCurrentMsg(int groupID, int count)
        {
            GroupChatCriteria criteria = new GroupChatCriteria();
            criteria.GroupID = groupID;
            // Only messages with the valid status are selected, so messages in other states never
            // appear among the latest.
            criteria.Status = (int)GroupChatStatusEnum.Valid;


            // This local hides the field, so this method leaves the stored row count untouched. A
            // following GetRowCount still reports the previous paged read.
            int totalRecords = 0;
            // Start row 0 with count rows, sorted by SendTime descending, gives the newest
            // messages first. For example, a count of 20 returns at most the 20 most recent valid
            // messages.
            return groupChatDal.GetDetailPagedList(0, count, "SendTime DESC",
                                                                            criteria.ToCriteria(), out totalRecords);
        }

        #endregion


        /// <summary>
        /// 按给定的条件,取群组聊天(分页时)
        /// </summary>
        /// <param name="startRowIndex">开始行索引</param>
        /// <param name="maximumRows">最大行数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>群组聊天对象列表</returns>
        public List<GroupChat> GetDetailPagedList(int startRowIndex, int maximumRows,
            string sortExpression, string criteria)
        {

            // The criteria string goes to the data layer as given, and the total count is stored
            // for GetRowCount.
            return groupChatDal.GetDetailPagedList(startRowIndex, maximumRows,
                sortExpression, criteria, out totalRecords);
        }

        #region GetDetailPagedListByGroupID

        /// <summary>
        /// 取得分页群组聊天记录
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="groupID">群ID</param>
        /// <returns>List</returns>
        public List<GroupChat> GetDetailPagedListByGroupID(int startRowIndex, int maximumRows, int groupID)
        {
            string sortExpression = " SendTime DESC";

            GroupChatCriteria criteria = new GroupChatCriteria();
            criteria.GroupID = groupID;
            // Filters to the group's valid messages. These are the same criteria as
            // GetGroupChatCurrentMsg, but here the result is paged and the count is kept.
            criteria.Status = (int)GroupChatStatusEnum.Valid;
            
            return groupChatDal.GetDetailPagedList(startRowIndex, maximumRows,
                sortExpression, criteria.ToCriteria(), out totalRecords); 

            
        }

        /// <summary>
        /// 取得分页群组聊天记录
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="groupID">群ID</param>
        /// <param name="Minutes">发送时间（必须在此时间之后）</param>
        /// <returns>List</returns>
        public List<GroupChat> GetDetailPagedListByGroupID(int startRowIndex, int maximumRows, int groupID, int Minutes)
        {
            string sortExpression = " SendTime DESC";

            GroupChatCriteria criteria = new GroupChatCriteria();
            criteria.GroupID = groupID;
            criteria.Status = (int)GroupChatStatusEnum.Valid;

            // Minutes is added to the current server time with dateadd in minutes, and only
            // messages sent after that moment are kept. A value of -10 gives the last ten minutes,
            // while a positive value points to a time after now. Because Minutes is an int, the
            // appended text holds only digits and a sign.
            return groupChatDal.GetDetailPagedList(startRowIndex, maximumRows,
                sortExpression, criteria.ToCriteria() + " and  SendTime > dateadd(mi," + Minutes.ToString() + ",getdate()) ", out totalRecords);
        }

        /// <summary>
        /// 按给定的条件,取群组聊天,返回总件数(分页时)
        /// </summary>
        /// <param name="startRowIndex">开始行索引</param>
        /// <param name="maximumRows">最大行数</param>
        /// <param name="groupID">群ID</param>
        /// <returns>记录总件数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, int groupID)
        {
            // Returns the same stored value as the other overloads; groupID and the paging
            // arguments are not used.
            return totalRecords;
        }

        #endregion

        #region GetDetailPagedList

        /// <summary>
        /// 取得分页群组聊天记录
        /// </summary>
        /// <param name="startRowIndex">开始行</param>
        /// <param name="maximumRows">结束行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="status">状态</param>
        /// <param name="groupName">群名称</param>
        /// <param name="sender">发送人</param>
        /// <param name="content">内容</param>
        /// <returns>List</returns>
        public List<GroupChat> GetDetailPagedList(int startRowIndex, int maximumRows, string sortExpression,
            GroupChatStatusEnum status, string groupName, string sender, string content)
        {
            GroupChatCriteria targetCriteria = new GroupChatCriteria();
            targetCriteria.Status = (int)status;
            targetCriteria.GroupName = groupName;
            targetCriteria.SenderLoginName = sender;
            // Status is always set from the enum, while group name, sender login name and content
            // go in as given. How empty or null values are handled is decided by
            // GroupChatCriteria.ToCriteria.
            targetCriteria.Content = content;

            return groupChatDal.GetDetailPagedList(startRowIndex, maximumRows, sortExpression,
                targetCriteria.ToCriteria(), out totalRecords);
        }

        /// <summary>
        /// 取得分页群组聊天记录行数
        /// </summary>
        /// <param name="startRowIndex">开始行</param>
        /// <param name="maximumRows">结束行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="status">状态</param>
        /// <param name="groupName">群名称</param>
        /// <param name="sender">发送人</param>
        /// <param name="content">内容</param>
        /// <returns>记录行数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression,
            GroupChatStatusEnum status, string groupName, string sender, string content)
        {
            // Returns the stored per-instance count; the filter arguments are ignored.
            return totalRecords;
        }

        #endregion

        #region UpdateStatus

        /// <summary>
        /// 实现群消息的审核
        /// </summary>
        /// <param name="chatID">群聊天ID</param>
        /// <param name="status">状态</param>
        public void UpdateStatus(string chatID, GroupChatStatusEnum status)
        {
            // The chat ID string and the new status are passed straight through. Unlike Save, this
            // writes no log entry.
            groupChatDal.UpdateStatus(chatID, status);
        }
        #endregion

        #endregion
    }
}
