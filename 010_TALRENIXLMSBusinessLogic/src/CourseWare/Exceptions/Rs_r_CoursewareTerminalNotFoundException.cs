/*
 * Defines an exception that carries the integer ID of a courseware terminal; every constructor
 * that takes an ID chains into the three-argument constructor, which stores the ID and passes the
 * message and inner exception to Exception.
 */
using System;
using System.Globalization;
using TALRENIX.LMS.BusinessLogic.CourseWare.Resources;
using System.Runtime.Serialization;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
    /// <summary>
    /// 课件客户端终端不存在异常。当线程对共享课件客户端终端操作时发现不存在则抛出该异常。
    /// </summary>
    public class Rs_r_CoursewareTerminalNotFoundException : Exception
    {
        #region;

        /// <summary>
        /// Holds the terminal ID; it stays 0 when the parameterless, message-and-inner, or
        /// serialization constructor is used, so a 0 here does not show whether an ID was ever
        /// given.
        /// </summary>
        private int coursewareTerminalIDField;
        /// <summary>
        /// 课件终端标识
        /// </summary>
        public int CoursewareTerminalID
        {
            get { return coursewareTerminalIDField; }
            // Changing the ID after construction leaves Message unchanged, because the ID-only
            // constructor formats its text once, when the exception is built.
            set { coursewareTerminalIDField = value; }
        }

        #endregion

        /// <summary>
        /// 初始化课件终端不存在的异常类的新实例。
        /// </summary>
        public Rs_r_CoursewareTerminalNotFoundException() : base() { }

        /// <summary>
        /// 初始化课件终端不存在的异常类的新实例。
        /// </summary>
        /// <param name="coursewareTerminalID">课件终端标识</param>
        public Rs_r_CoursewareTerminalNotFoundException(int coursewareTerminalID) : this(coursewareTerminalID, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Rs_r_CoursewareTerminalNotFoundMessage, coursewareTerminalID)) { }

        /// <summary>
        /// 初始化课件终端不存在的异常类的新实例。
        /// </summary>
        /// <param name="coursewareTerminalID">课件终端标识</param>
        /// <param name="message">异常消息</param>
        public Rs_r_CoursewareTerminalNotFoundException(int coursewareTerminalID, string message) : this(coursewareTerminalID, message, null) { }

        /// <summary>
        /// 初始化课件终端不存在的异常类的新实例。
        /// </summary>
        /// <param name="coursewareTerminalID">课件终端标识</param>
        /// <param name="message">异常消息</param>
        /// <param name="inner">内部异常类</param>
        public Rs_r_CoursewareTerminalNotFoundException(int coursewareTerminalID, string message, Exception inner)
            : base(message, inner)
        {
            // For new Rs_r_CoursewareTerminalNotFoundException(42), the resource message is
            // formatted with 42 under the current culture, the call passes through the
            // two-argument constructor with a null inner exception, and this line stores 42.
            coursewareTerminalIDField = coursewareTerminalID;
        }

        /// <summary>
        /// 初始化课件终端不存在的异常类的新实例。
        /// </summary>
        /// <param name="message">异常消息</param>
        /// <param name="inner">内部异常类</param>
        public Rs_r_CoursewareTerminalNotFoundException(string message, Exception inner) : this(0, message, inner) { }

        /// <summary>
        /// 初始化课件终端不存在的异常类的新实例。
        /// </summary>
        /// <param name="info">有关所引发异常的序列化的对象数据。</param>
        /// <param name="context">有关源或目标的上下文信息。</param>
        protected Rs_r_CoursewareTerminalNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
