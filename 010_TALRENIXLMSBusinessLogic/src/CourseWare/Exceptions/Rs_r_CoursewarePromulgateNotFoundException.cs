using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
    /// <summary>
    /// 课件下发记录未找到异常
    /// </summary>
    public class Rs_r_CoursewarePromulgateNotFoundException : Exception
    {
        /// <summary>
        /// 课程ID
        /// </summary>
        public int CourseID { get; set; }

        /// <summary>
        /// 课件ID
        /// </summary>
        public int CoursewareID { get; set; }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        public Rs_r_CoursewarePromulgateNotFoundException() { }

        /// <summary>
        /// 课件下发记录未找到异常
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <param name="coursewareID">课件ID</param>
        public Rs_r_CoursewarePromulgateNotFoundException(int courseID, int coursewareID)
            : this(courseID, coursewareID,
                    String.Format(CultureInfo.CurrentCulture,
                    Resources.ExceptionResource.Rs_r_CoursewarePromulgateNotFoundMessage, courseID, coursewareID),
                    null) { }

        /// <summary>
        /// 课件下发记录未找到异常
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <param name="coursewareID">课件ID</param>
        /// <param name="message">消息</param>
        /// <param name="inner">内部异常</param>
        public Rs_r_CoursewarePromulgateNotFoundException(int courseID, int coursewareID, string message, Exception inner)
            : base(message, inner)
        {
            CourseID = courseID;
            CoursewareID = coursewareID;
        }

        /// <summary>
        /// 序列化方法
        /// </summary>
        /// <param name="info">异常描述信息</param>
        /// <param name="context">序列化文本信息</param>
        protected Rs_r_CoursewarePromulgateNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
