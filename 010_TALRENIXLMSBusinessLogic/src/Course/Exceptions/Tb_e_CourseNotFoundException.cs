using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace TALRENIX.LMS.BusinessLogic.Course.Exceptions
{
    /// <summary>
    /// 课程异常
    /// </summary>
    public class Tb_e_CourseNotFoundException : Exception
    {
        /// <summary>
        /// 课程异常
        /// </summary>
        public Tb_e_CourseNotFoundException() : base() { }

        /// <summary>
        /// 课程异常
        /// </summary>
        /// <param name="courseID">课程编号</param>
        public Tb_e_CourseNotFoundException(int courseID)
            : this(courseID, string.Format(CultureInfo.CurrentCulture, Resources.ExceptionResource.Tb_e_CourseNotFoundMessage, courseID), null) { }

        /// <summary>
        /// 课程异常
        /// </summary>
        /// <param name="courseID">课程编号</param>
        /// <param name="message">错误信息</param>
        public Tb_e_CourseNotFoundException(int courseID, string message)
            : this(courseID, message, null) { }

        /// <summary>
        /// 课程异常
        /// </summary>
        /// <param name="message">错误信息</param>
        public Tb_e_CourseNotFoundException(string message, Exception inner)
            : this(0, message, inner) { }

        /// <summary>
        /// 课程异常
        /// </summary>
        /// <param name="courseID">课程编号</param>
        /// <param name="message">错误信息</param>
        public Tb_e_CourseNotFoundException(int courseID, string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// 课程异常
        /// </summary>
        protected Tb_e_CourseNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

    }
}
