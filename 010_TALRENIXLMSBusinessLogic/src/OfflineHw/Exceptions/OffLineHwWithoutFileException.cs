/*
 * Exception for offline homework that has no file, named by the homework's name rather than an ID.
 * The name constructor formats ExceptionResource.OffLineHwWithoutFileMessage under the current
 * culture and calls the message-and-inner constructor directly with a null inner exception.
 */
using System;

using TALRENIX.LMS.BusinessLogic.OfflineHw.Resources;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions
{
    /// <summary>
    /// Has no message-only constructor, so callers that pass their own text must also supply an
    /// inner exception or null.
    /// </summary>
    public class OffLineHwWithoutFileException : Exception
    {
        /// <summary>
        /// 构造<see cref="OffLineHwWithoutFileException"/>类型的新异常。
        /// </summary>
        public OffLineHwWithoutFileException(string homeworkName)
            : this(string.Format(CultureInfo.CurrentCulture, ExceptionResource.OffLineHwWithoutFileMessage, homeworkName), null)
        { }

        /// <summary>
        /// 使用指定的消息，以及引起此异常的内部异常，构建新异常。
        /// </summary>
        /// <param name="message">此异常的描述信息。</param>
        /// <param name="inner">引起此异常的内部异常。</param>
        public OffLineHwWithoutFileException(string message, Exception inner)
            : base(message, inner)
        { }
    }
}
