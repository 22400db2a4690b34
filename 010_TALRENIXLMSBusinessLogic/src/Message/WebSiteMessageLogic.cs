/*
 * Site message operations that create a new WebSiteMessageDataAccess on every call and forward
 * their arguments unchanged, so no state is shared between calls. The read methods unwrap the
 * first table of the DataSet they get back. The paged query gives its total back through an out
 * parameter rather than through instance state.
 */
using System.Data;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.DataAccess.SQLServer.Message;

namespace TALRENIX.LMS.BusinessLogic.Message
{
    /// <summary>
    /// 站内消息服务类
    /// </summary>
    public class WebSiteMessageLogic
    {
        /// <summary>
        /// 分页时的总记录数
        /// </summary>
        private int totalRecords;

        #region GetUserMessageByUserID(根据用户ID查询用户站内消息)
        /// <summary>
        /// 根据用户ID查询用户站内消息
        /// </summary>
        /// <param name="iUserID">用户ID</param>
        /// <returns></returns>
        public DataTable GetUserMessageByUserID(int iUserID)
        {
            WebSiteMessageDataAccess webSiteMessageDataAccess = new WebSiteMessageDataAccess();
            // Only Tables[0] is returned, and the call fails if the DataSet has no table.
            return webSiteMessageDataAccess.GetUserMessageByUserID(iUserID).Tables[0];
        }
        #endregion

        #region GetMessageByMessageID(根据消息ID查询消息内容)
        /// <summary>
        /// 根据消息ID查询消息内容
        /// </summary>
        /// <param name="iMessageID">消息ID</param>
        /// <returns></returns>
        public DataTable GetMessageByMessageID(int iMessageID)
        {
            WebSiteMessageDataAccess webSiteMessageDataAccess = new WebSiteMessageDataAccess();
            // The message is looked up by its own ID, and the first table of the result is
            // returned.
            return webSiteMessageDataAccess.GetMessageByMessageID(iMessageID).Tables[0];
        }
        #endregion

        #region UpdateReceiveMessageViewtime(根据消息阅读编号更新消息阅读时间)
        /// <summary>
        /// 根据消息阅读编号更新消息阅读时间
        /// </summary>
        /// <param name="iReceiveMessageID">消息阅读编号</param>
        public void UpdateReceiveMessageViewtime(int iReceiveMessageID)
        {
            WebSiteMessageDataAccess webSiteMessageDataAccess = new WebSiteMessageDataAccess();
            // The key here is the receive record's ID, not the message ID, so the view time is
            // updated for that one delivery.
            webSiteMessageDataAccess.UpdateReceiveMessageViewtime(iReceiveMessageID);
        }
        #endregion

        #region GetUserUnReadMessageCount(根据用户ID查询用户未读新消息数目)
        /// <summary>
        /// 根据用户ID查询用户未读新消息数目
        /// </summary>
        /// <param name="iUserID">用户ID</param>
        /// <returns></returns>
        public int GetUserUnReadMessageCount(int iUserID)
        {
            WebSiteMessageDataAccess webSiteMessageDataAccess = new WebSiteMessageDataAccess();
            // The unread count from the data access layer is returned as it is.
            return webSiteMessageDataAccess.GetUserUnReadMessageCount(iUserID);
        }
        #endregion

        #region 站内消息管理

        #region GetMessagePagedList（分页查询）

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="startRowIndex">开始记录数</param>
        /// <param name="maximumRows">显示时最大记录数</param>
        /// <param name="messageState">消件状态</param>
        /// <param name="title">邮件标题</param>
        /// <param name="content">邮件内容</param>
        /// <param name="sortExpression">排序字段</param>
        /// <param name="totalRecords">总记录数</param>
        /// <returns></returns>
        public DataSet GetMessagePagedList(int startRowIndex, int maximumRows, string sortExpression, int messageState,string title,string content, out int totalRecords)
        {

            WebSiteMessageDataAccess webSiteMessageDataAccess = new WebSiteMessageDataAccess();
            // The out parameter totalRecords hides the field of the same name, so the total goes
            // only to the caller and the field is not changed.
            return webSiteMessageDataAccess.GetMessagePagedList(startRowIndex, maximumRows, sortExpression, messageState,title,content, out totalRecords);
        }

        #endregion

        #region 根据邮件ID列表修改邮件状态
        /// <summary>
        /// 根据邮件ID列表修改邮件状态
        /// </summary>
        /// <param name="messageState">状态值</param>
        /// <param name="messageList">邮件id列表</param>
        public void UpdateMessageStateByMessageIDs(int messageState, string messageList)
        {
            WebSiteMessageDataAccess webSiteMessageDataAccess = new WebSiteMessageDataAccess();
            // The ID list arrives as one string and is not parsed or checked here, so its format
            // is left to the data access method.
            webSiteMessageDataAccess.UpdateMessageStateByMessageIDs(messageState, messageList);
        }
        #endregion

        #region 根据条件删除邮件
        /// <summary>
        /// 根据标题和内容删除邮件
        /// </summary>
        /// <param name="title">邮件标题</param>
        /// <param name="content">邮件内容</param>
        public void DeleteMessageByCondition(string title,string content)
        {
            WebSiteMessageDataAccess webSiteMessageDataAccess = new WebSiteMessageDataAccess();
            // Title and content are not checked here, so null or empty values go straight to the
            // data access method.
            webSiteMessageDataAccess.DeleteMessageByCondition(title, content);
        }
        #endregion
        #endregion
    }
}
