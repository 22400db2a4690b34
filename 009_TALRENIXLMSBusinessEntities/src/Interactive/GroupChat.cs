/*
 * Holds one group chat message: chat ID, group ID, sender ID, content, send time and a byte
 * status, plus the sender's nickname, the sender's login name and the group name. The six-argument
 * constructor fills only the message fields. The three name properties must be set separately, so
 * an object built by the constructor alone has null names until a caller assigns them.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    /// <summary>
    /// [Serializable] covers all nine private fields, including the three name fields that the
    /// constructor does not set, so a name that was never assigned is serialized as null.
    /// </summary>
    [Serializable]

    public class GroupChat
    {
        private string senderNickNameField;
        private string senderLoginNameField;
        private string groupNameField;
        private int chatIDField;
        private int groupIDField;
        private int senderIDField;
        private string contentField;
        private DateTime sendTimeField;
        private byte statusField;

        #region 属性
        /// <summary>
        /// 发送人昵称
        /// </summary>
        public string SenderNickName
        {
            get { return this.senderNickNameField; }
            set { this.senderNickNameField = value; }
        }
        /// <summary>
        /// 发送人登陆名
        /// </summary>
        public string SenderLoginName
        {
            get { return this.senderLoginNameField; }
            set { this.senderLoginNameField = value; }
        }
        /// <summary>
        /// 群名称
        /// </summary>
        public string GroupName
        {
            get { return this.groupNameField; }
            set { this.groupNameField = value; }
        }

        #endregion
        /// <summary>
        /// Leaves the IDs and Status at 0, every string at null and SendTime at DateTime.MinValue.
        /// </summary>
        public GroupChat()
        {
        }
        /// <summary>
	    /// 构造函数实例
	    /// </summary>
	    /// <param name="chatID">聊天记录ID</param>
	    /// <param name="groupID">群id</param>
	    /// <param name="senderID">发送人ID</param>
	    /// <param name="content">内容</param>
	    /// <param name="sendTime">发送时间</param>
	    /// <param name="status">状态</param>
        public GroupChat(int chatID,
            int groupID,
            int senderID,
            string content,
            DateTime sendTime,
            byte status)
        {
            // Arguments are stored as given. chatID, groupID and senderID are all ints, so a
            // swapped pair compiles and files the message under the wrong group or sender.
            this.chatIDField = chatID;
            this.groupIDField = groupID;
            this.senderIDField = senderID;
            this.contentField = content;
            this.sendTimeField = sendTime;
            this.statusField = status;
        }

        #region 属性
        /// <summary>
        /// 聊天记录ID
        /// </summary>
        public int ChatID
        {
            get
            {
                return this.chatIDField;
            }
            set
            {
                this.chatIDField = value;
            }
        }

        /// <summary>
        /// 群id
        /// </summary>
        public int GroupID
        {
            get
            {
                return this.groupIDField;
            }
            set
            {
                this.groupIDField = value;
            }
        }

        /// <summary>
        /// 发送人ID
        /// </summary>
        public int SenderID
        {
            get
            {
                return this.senderIDField;
            }
            set
            {
                this.senderIDField = value;
            }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            // Content is stored unchanged; nothing here limits its length or checks it for null.
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
            }
        }

        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime SendTime
        {
            get
            {
                return this.sendTimeField;
            }
            set
            {
                this.sendTimeField = value;
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public byte Status
        {
            // Status is a byte holding 0 to 255; an int passed in needs a cast, and an unchecked
            // cast keeps only the low 8 bits.
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
        #endregion
    }
}
