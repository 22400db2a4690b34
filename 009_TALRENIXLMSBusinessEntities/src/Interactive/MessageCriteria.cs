/*
 * Collects filter settings for messages and turns them into a text fragment of SQL conditions
 * through ToCriteria. Callers set the properties first and then call ToCriteria. The method reads
 * the fields at call time and keeps no state of its own, so it can be called again after changes.
 * Sender and receiver filters apply only when MessageDataSort is ToMessageBox, while the status
 * and type filters apply in every case.
 */
namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    using System.Collections.Generic;

    /// <summary>
    /// 消息Criteria
    /// </summary>
    public class MessageCriteria
    {
        private int senderIDField;
        private int receiverIDField;
        /// <summary>
        /// Defaults to ToMessageBox, the enum's zero value, so a new instance already takes the
        /// inbox branch in ToCriteria.
        /// </summary>
        private MessageDataSort messageDataSortField;
        private MessageStatusEnum? messageStatusEnumField;
        private List<MessageTypeEnum> messageTypeEnumsField;

        #region Properties
        /// <summary>
        /// 发送人ID，0 为不限
        /// </summary>
        public int SenderID
        {
            get { return this.senderIDField; }
            set { this.senderIDField = value; }
        }
        /// <summary>
        /// 接收人ID，0 为不限
        /// </summary>
        public int ReceiverID
        {
            get { return this.receiverIDField; }
            set { this.receiverIDField = value; }
        }
        /// <summary>
        /// 消息来源
        /// </summary>
        public MessageDataSort MessageDataSort
        {
            get { return this.messageDataSortField; }
            set { this.messageDataSortField = value; }
        }
        /// <summary>
        /// 消息状态，未设定时为全部未删除的消息
        /// </summary>
        public MessageStatusEnum? MessageStatusEnum
        {
            get { return this.messageStatusEnumField; }
            set { this.messageStatusEnumField = value; }
        }
        /// <summary>
        /// 消息类型，未设定或为空时不限
        /// </summary>
        public List<MessageTypeEnum> MessageTypeEnums
        {
            get { return this.messageTypeEnumsField; }
            set { this.messageTypeEnumsField = value; }
        }
        #endregion

        #region Business Methods

        /// <summary>
        /// 转换成为查询条件
        /// </summary>
        public string ToCriteria()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // Any MessageDataSort value other than ToMessageBox falls through the switch and adds
            // no sender or receiver clause.
            switch (this.messageDataSortField)
            {
                case Interactive.MessageDataSort.ToMessageBox:
                    //收件箱：接收人收到的消息（可限定发送人）
                    if (this.receiverIDField != 0)
                    {
                        result.Append(" AND [ReceiverID] = " + this.receiverIDField.ToString());
                    }
                    if (this.senderIDField != 0)
                    {
                        result.Append(" AND [SenderID] = " + this.senderIDField.ToString());
                    }
                    break;
            }
            if (this.messageStatusEnumField.HasValue)
            {
                result.Append(" AND [Status] = " + ((int)this.messageStatusEnumField.Value).ToString());
            }
            else
            {
                // When no status is given, only rows whose Status is 0 are excluded, which is
                // Deleted in MessageStatusEnum; Unread and Read rows both pass.
                result.Append(" AND [Status] != 0");
            }
            if (this.messageTypeEnumsField != null && this.messageTypeEnumsField.Count > 0)
            {
                string[] types = new string[this.messageTypeEnumsField.Count];
                for (int i = 0; i < types.Length; i++)
                {
                    types[i] = ((int)this.messageTypeEnumsField[i]).ToString();
                }
                // Example: ReceiverID 5, SenderID 0, no status and types [Message, Notice] give "
                // AND [ReceiverID] = 5 AND [Status] != 0 AND [MessageType] IN (1,5)". Every clause
                // starts with " AND ", so the fragment must follow an existing condition.
                result.Append(" AND [MessageType] IN (" + string.Join(",", types) + ")");
            }
            return result.ToString();
        }
        #endregion
    }
}
