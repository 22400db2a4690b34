using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
    /// <summary>
    /// 课件未找到异常
    /// </summary>
    public class Rs_e_CoursewareNotFoundException : Exception
    {
        /// <summary>
        /// 课件ID
        /// </summary>
        public int CoursewareID { get; set; }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        public Rs_e_CoursewareNotFoundException() { }

        /// <summary>
        /// 课件未找到异常
        /// </summary>
        /// <param name="coursewareID">课件ID</param>
        public Rs_e_CoursewareNotFoundException(int coursewareID)
            : this(coursewareID,
                    String.Format(CultureInfo.CurrentCulture,
                    Resources.ExceptionResource.Rs_e_CoursewareNotFoundMessage, coursewareID),
                    null) { }

        /// <summary>
        /// 课件未找到异常
        /// </summary>
        /// <param name="coursewareID">课件ID</param>
        /// <param name="message">消息</param>
        /// <param name="inner">内部异常</param>
        public Rs_e_CoursewareNotFoundException(int coursewareID, string message, Exception inner)
            : base(message, inner)
        {
            CoursewareID = coursewareID;
        }

        /// <summary>
        /// 序列化方法
        /// </summary>
        /// <param name="info">异常描述信息</param>
        /// <param name="context">序列化文本信息</param>
        protected Rs_e_CoursewareNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
