/*
 * Reports that a chat message ID has no matching record, and keeps the ID on the exception next to
 * its text. Constructors that take an ID chain into the three-argument form, which hands the
 * message and inner exception to Exception before writing the ID field directly. Given only an ID,
 * the message comes from string.Format over the Tb_r_ChatMessageNotFoundMessage resource under
 * CurrentCulture, with the ID as argument 0; for example, new
 * Tb_r_ChatMessageNotFoundException(42) puts 42 wherever that template has {0}.
 */
using System.Runtime.Serialization;
using System;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Chat.Exceptions
{
    /// <summary>
    /// 聊天不存在异常类．
    /// </summary>
    public class Tb_r_ChatMessageNotFoundException : Exception
    {
        /// <summary>
        /// Holds 0 after the parameterless, (message, inner) and serialization constructors, so 0
        /// cannot be told apart from an unset ID.
        /// </summary>
        private int chatMessageIDField;

        /// <summary>
        /// 聊天ID
        /// </summary>
        public int ChatMessageID
        {
            get
            {
                return chatMessageIDField;
            }
            // Setting the ID later leaves Message as it was formatted at construction.
            set
            {
                chatMessageIDField = value;
            }
        }

        /// <summary>
        /// 初始化Tb_r_ChatMessageNotFoundException的新实例．
        /// </summary>
        public Tb_r_ChatMessageNotFoundException() : base() { }

        /// <summary>
        /// 初始化Tb_r_ChatMessageNotFoundException的新实例．
        /// </summary>
        /// <param name="chatMessageID">聊天ID</param>
        public Tb_r_ChatMessageNotFoundException(int chatMessageID) : this(chatMessageID, string.Format(CultureInfo.CurrentCulture,
            Resources.ExceptionResource.Tb_r_ChatMessageNotFoundMessage, chatMessageID), null) { }

        /// <summary>
        /// 初始化Tb_r_ChatMessageNotFoundException的新实例．
        /// </summary>
        /// <param name="chatMessageID">聊天ID</param>
        /// <param name="message">自定义消息</param>
        public Tb_r_ChatMessageNotFoundException(int chatMessageID, string message) : this(chatMessageID, message, null) { }

        /// <summary>
        /// 初始化Tb_r_ChatMessageNotFoundException的新实例．
        /// </summary>
        /// <param name="chatMessageID">聊天ID</param>
        /// <param name="message">自定义消息</param>
        /// <param name="inner">内部异常</param>
        public Tb_r_ChatMessageNotFoundException(int chatMessageID, string message, Exception inner) : base(message, inner) { this.chatMessageIDField = chatMessageID; }

        /// <summary>
        /// 初始化Tb_r_ChatMessageNotFoundException的新实例．
        /// </summary>
        /// <param name="message">自定义消息</param>
        /// <param name="inner">内部异常</param>
        public Tb_r_ChatMessageNotFoundException(string message, Exception inner) : this(0, message, inner) { }

        /// <summary>
        /// 初始化Tb_r_ChatMessageNotFoundException的新实例．
        /// </summary>
        /// <param name="info">数据</param>
        /// <param name="context">内容</param>
        protected Tb_r_ChatMessageNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
