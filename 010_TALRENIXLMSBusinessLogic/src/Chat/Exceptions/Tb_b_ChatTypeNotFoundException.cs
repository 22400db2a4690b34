/*
 * Signals that a chat type looked up by its code was not found, and carries that code next to the
 * message. The code-only constructor builds its message by formatting the resource template
 * Tb_b_ChatTypeNotFoundMessage with the code under the current culture. It then passes through the
 * two-argument constructor to the three-argument one, where the code is stored and the message and
 * inner exception are handed to Exception.
 */
#region Using Directives

using System;

using TALRENIX.LMS.BusinessLogic.Chat.Resources;

#endregion

namespace TALRENIX.LMS.BusinessLogic.Chat.Exceptions
{
    /// <summary>
    /// Tb_b_ChatType查询无结果异常
    /// </summary>
    [Serializable]
    public class Tb_b_ChatTypeNotFoundException : Exception
    {
        #region Fields

        /// <summary>
        /// Stays null when the parameterless constructor is used, while the message-and-inner
        /// constructor sets it to an empty string instead.
        /// </summary>
        string chatTypeCodeField;

        #endregion

        #region Properties

        /// <summary>
        /// 聊天室类型编码
        /// </summary>
        public string ChatTypeCode
        {
            // Returns whichever code was set last, either the constructor argument or a later
            // assignment through the public setter.
            get { return this.chatTypeCodeField; }
            // Changing the code here does not rebuild Message, which keeps the text that was
            // formatted from the code given at construction.
            set { this.chatTypeCodeField = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// 初始化Tb_b_ChatTypeNotFoundException类的新实例。
        /// </summary>
        public Tb_b_ChatTypeNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// 初始化Tb_b_ChatTypeNotFoundException类的新实例。
        /// </summary>
        /// <param name="chatTypeCode">聊天室类型编码。</param>
        public Tb_b_ChatTypeNotFoundException(string chatTypeCode)
            : this(chatTypeCode, String.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.Tb_b_ChatTypeNotFoundMessage, chatTypeCode))
        {
        }

        /// <summary>
        /// 初始化Tb_b_ChatTypeNotFoundException类的新实例。
        /// </summary>
        /// <param name="chatTypeCode">聊天室类型编码。</param>
        /// <param name="message">表示异常的错误信息。</param>
        public Tb_b_ChatTypeNotFoundException(string chatTypeCode, string message)
            : this(chatTypeCode, message, null)
        {
        }

        /// <summary>
        /// 初始化Tb_b_ChatTypeNotFoundException类的新实例。
        /// </summary>
        /// <param name="chatTypeCode">聊天室类型编码。</param>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public Tb_b_ChatTypeNotFoundException(string chatTypeCode, string message, Exception inner)
            : base(message, inner)
        {
            // Every constructor that takes a code or a message ends at this assignment, so new
            // Tb_b_ChatTypeNotFoundException("abc") arrives here with ChatTypeCode "abc" and a
            // null inner exception.
            this.chatTypeCodeField = chatTypeCode;
        }

        /// <summary>
        /// 初始化Tb_b_ChatTypeNotFoundException类的新实例。
        /// </summary>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public Tb_b_ChatTypeNotFoundException(string message, Exception inner)
            : this(string.Empty, message, inner)
        {
        }

        /// <summary>
        /// 使用指定的序列化和上下文初始化Tb_b_ChatTypeNotFoundException类的新实例。
        /// </summary>
        /// <param name="info">序列化对象数据。</param>
        /// <param name="context">有关源和目标的上下文信息。</param>
        protected Tb_b_ChatTypeNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion

    }
}
