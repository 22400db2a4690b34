/*
 * Exception for offline homework whose deadline has passed, identified by its integer ID. The ID
 * constructor formats ExceptionResource.OffLineHwExpiredMessage with the ID under the current
 * culture. It then passes the text through the message-only constructor, which supplies a null
 * inner exception, to the base Exception.
 */
using System;

using TALRENIX.LMS.BusinessLogic.OfflineHw.Resources;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions
{
    /// <summary>
    /// Keeps no homework ID of its own, so callers that need the ID must read it from the Message
    /// text or track it separately.
    /// </summary>
    public class OffLineHwExpiredException : Exception
    {
        /// <summary>
        /// 构造<see cref="OffLineHwExpiredException"/>类型的新异常。
        /// </summary>
        public OffLineHwExpiredException(int homeworkId)
            : this(string.Format(CultureInfo.CurrentCulture, ExceptionResource.OffLineHwExpiredMessage,homeworkId))
        { }

        /// <summary>
        /// 使用指定的消息构建新异常。
        /// </summary>
        /// <param name="message">此异常的描述信息。</param>
        public OffLineHwExpiredException(string message)
            : this(message, null)
        { }

        /// <summary>
        /// 使用指定的消息，以及引起此异常的内部异常，构建新异常。
        /// </summary>
        /// <param name="message">此异常的描述信息。</param>
        /// <param name="inner">引起此异常的内部异常。</param>
        public OffLineHwExpiredException(string message, Exception inner)
            : base(message, inner)
        { }
    }
}
