using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
    /// <summary>
    /// 课件/资讯节目已被移除异常
    /// </summary>
    public class Rs_e_CwShowNotFoundException : Exception
    {
        /// <summary>
        /// 默认构造方法
        /// </summary>
        public Rs_e_CwShowNotFoundException() { }

        /// <summary>
        /// 课件/资讯节目已被移除异常
        /// </summary>
        /// <param name="showID">课件/资讯节目ID</param>
        public Rs_e_CwShowNotFoundException(int showID)
            : this(showID, 
                    String.Format(CultureInfo.CurrentCulture,
                    Resources.ExceptionResource.Rs_e_CwShowNotFoundMessage, showID),
                    null) { }


        /// <summary>
        /// 课件/资讯节目已被移除异常
        /// </summary>
        /// <param name="showID">课件/资讯节目ID</param>
        /// <param name="message">消息</param>
        public Rs_e_CwShowNotFoundException(int showID, string message) : this(showID, message, null) { }

        /// <summary>
        /// 课件/资讯节目已被移除异常
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="inner">错误抛出位置</param>
        public Rs_e_CwShowNotFoundException(string message, Exception inner) : this(0, message, inner) { }

        /// <summary>
        /// 课件/资讯节目已被移除异常
        /// </summary>
        /// <param name="showID">课件/资讯节目ID</param>
        /// <param name="message">消息</param>
        /// <param name="inner">错误抛出位置</param>
        public Rs_e_CwShowNotFoundException(int showID, string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// 序列化方法
        /// </summary>
        /// <param name="info">异常描述信息</param>
        /// <param name="context">序列化文本信息</param>
        protected Rs_e_CwShowNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
