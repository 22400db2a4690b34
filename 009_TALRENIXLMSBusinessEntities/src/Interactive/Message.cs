/*
 * Carries one message between a sender and a receiver: ids, type, title, content, send and expiry
 * times, status, and the nicknames and login names of both sides. Every property reads and writes
 * its own field, except the sender nickname and sender login name. Those two return the fixed text
 * 管理员 instead of the stored value while MessageType equals MessageTypeEnum.SpecifyMessage. The
 * eight-argument constructor fills the core fields and leaves Status and the four name fields at
 * their defaults, so those must be set through the properties.
 */
namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    using System;

    /// <summary>
    /// 消息
    /// </summary>
    [Serializable]
    public class Message
    {
        #region 属性
        /// <summary>
        /// Fields with no access modifier are private. Under [Serializable], a field-based
        /// serializer writes these fields, not the properties, so the admin override in the getters
        /// does not change what is stored.
        /// </summary>
        int messageIDField;

        int senderIDField;

        int receiverIDField;

        /// <summary>
        /// This is a plain int. The getters below compare it with the int value of
        /// MessageTypeEnum.SpecifyMessage, so setting the type to that value changes what the
        /// sender properties return.
        /// </summary>
        int messageTypeField;

        string messageTitleField;

        string messageContentField;

        DateTime sendTimeField;

        /// <summary>
        /// An unset DateTime field holds DateTime.MinValue, not null, so a missing time cannot be
        /// told apart from that date.
        /// </summary>
        DateTime expireTimeField;

        /// <summary>
        /// This is a short, and the constructor takes no status, so a new Message has status 0
        /// until Status is set.
        /// </summary>
        short statusField;

        string senderNickNameField;

        string receiverNickNameField;

        string senderLoginNameField;

        string receiverLoginNameField;

        /// <summary>
        /// 消息编号
        /// </summary>
        public int MessageID
        {
            get
            {
                return this.messageIDField;
            }
            set
            {
                this.messageIDField = value;
            }
        }
        /// <summary>
        /// 发送人编号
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
        /// 接收人编号
        /// </summary>
        public int ReceiverID
        {
            get
            {
                return this.receiverIDField;
            }
            set
            {
                this.receiverIDField = value;
            }
        }
        /// <summary>
        /// 消息类型,1.圈子邀请,2.班主任消息,3.好友申请,4.系统消息
        /// </summary>
        public int MessageType
        {
            get
            {
                return this.messageTypeField;
            }
            set
            {
                this.messageTypeField = value;
            }
        }
        /// <summary>
        /// 消息标题
        /// </summary>
        public string MessageTitle
        {
            get
            {
                return this.messageTitleField;
            }
            set
            {
                this.messageTitleField = value;
            }
        }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string MessageContent
        {
            get
            {
                return this.messageContentField;
            }
            set
            {
                this.messageContentField = value;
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
        /// 过期时间
        /// </summary>
        public DateTime ExpireTime
        {
            get
            {
                return this.expireTimeField;
            }
            set
            {
                this.expireTimeField = value;
            }
        }
        /// <summary>
        /// 消息状态
        /// </summary>
        public short Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
        /// <summary>
        /// 发送人昵称
        /// </summary>
        public string SenderNickName
        {
            get
            {
                // The check runs on every read, so changing MessageType later switches the
                // returned name back and forth. The setter still stores the given nickname, and it
                // shows again once the type changes.
                if (this.MessageType == (int)MessageTypeEnum.SpecifyMessage)
                {
                    return "管理员";
                }
                return this.senderNickNameField;
            }
            set
            {
                this.senderNickNameField = value;
            }
        }
        /// <summary>
        /// 接收人昵称
        /// </summary>
        public string ReceiverNickName
        {
            get
            {
                return this.receiverNickNameField;
            }
            set
            {
                this.receiverNickNameField = value;
            }
        }
        /// <summary>
        /// 发送人登录名
        /// </summary>
        public string SenderLoginName
        {
            get
            {
                // This is the same override as SenderNickName, so both sender names read 管理员
                // together; receiver names are never overridden.
                if (this.MessageType == (int)MessageTypeEnum.SpecifyMessage)
                {
                    return "管理员";
                }
                return this.senderLoginNameField;
            }
            set
            {
                this.senderLoginNameField = value;
            }
        }
        /// <summary>
        /// 接收人登录名
        /// </summary>
        public string ReceiverLoginName
        {
            get
            {
                return this.receiverLoginNameField;
            }
            set
            {
                this.receiverLoginNameField = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public Message()
            : base()
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="messageID">消息编号</param>
        /// <param name="senderID">发送人编号</param>
        /// <param name="receiverID">接收人编号</param>
        /// <param name="messageType">消息类型</param>
        /// <param name="messageTitle">消息标题</param>
        /// <param name="messageContent">消息内容</param>
        /// <param name="sendTime">发送时间</param>
        /// <param name="expireTime">过期时间</param>
        public Message(int messageID, int senderID, int receiverID, int messageType, string messageTitle, string messageContent, DateTime sendTime, DateTime expireTime)
        {
            // The constructor assigns the fields directly instead of using the setters. Since the
            // setters only store values, the result is the same as setting each property.
            this.messageIDField = messageID;
            this.senderIDField = senderID;
            this.receiverIDField = receiverID;
            this.messageTypeField = messageType;
            this.messageTitleField = messageTitle;
            this.messageContentField = messageContent;
            // Both times are stored as given, with no ordering rule between send time and expiry
            // time.
            this.sendTimeField = sendTime;
            this.expireTimeField = expireTime;
        }
        #endregion
    }
}
