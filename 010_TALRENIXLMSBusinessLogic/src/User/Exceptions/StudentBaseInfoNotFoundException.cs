using System;
using System.Resources;
using TALRENIX.LMS.BusinessLogic.User.Resources;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.User.Exceptions
{
    /// <summary>
    /// Raised when no base profile exists for a student. The studentID constructor formats the
    /// localized resource with CurrentCulture, putting the ID at {0}; for example, ID 1024 replaces
    /// {0} in that text. A placeholder above {0} makes string.Format throw FormatException. The
    /// message-and-inner constructor passes 0 as the ID.
    /// </summary>
    public class StudentBaseInfoNotFoundException : Exception
    {
        /// <summary>
        /// 初始化一个<see cref="StudentBaseInfoNotFoundException"/>类的新实例。
        /// </summary>
        public StudentBaseInfoNotFoundException()
        {
        }

        /// <summary>
        /// 初始化一个<see cref="StudentBaseInfoNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="studentID">学生ID</param>
        public StudentBaseInfoNotFoundException(int studentID)
            : this(studentID, string.Format(CultureInfo.CurrentCulture, ExceptionResource.StudentBaseInfoNotFoundMessage, studentID))
        {

        }

        /// <summary>
        /// 初始化一个<see cref="StudentBaseInfoNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="studentID">学生ID</param>
        /// <param name="message">消息</param>
        public StudentBaseInfoNotFoundException(int studentID, string message)
            : this(studentID, message, null)
        {

        }

        /// <summary>
        /// 初始化一个<see cref="StudentBaseInfoNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="inner">异常实例</param>
        public StudentBaseInfoNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {

        }

        /// <summary>
        /// 初始化一个<see cref="StudentBaseInfoNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="studentID">学生ID</param>
        /// <param name="message">消息</param>
        /// <param name="inner">异常实例</param>
        public StudentBaseInfoNotFoundException(int studentID, string message, Exception inner)
            : base(message, inner)
        {

        }

        /// <summary>
        /// 初始化一个<see cref="StudentBaseInfoNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">上下文</param>
        protected StudentBaseInfoNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
    }
}
