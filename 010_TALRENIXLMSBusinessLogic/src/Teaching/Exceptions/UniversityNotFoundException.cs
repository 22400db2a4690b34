using System;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.Teaching.Resources;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Teaching.Exceptions
{
    /// <summary>
    /// 院校不存在异常类．
    /// </summary>
    public class UniversityNotFoundException : Exception
    {
        /// <summary>
        /// 初始化UniversityNotFoundException的新实例．
        /// </summary>
        public UniversityNotFoundException() : base() { }
        
        /// <summary>
        /// 初始化UniversityNotFoundException的新实例．
        /// </summary>
        /// <param name="universityCode">院校代码</param>
        public UniversityNotFoundException(string universityCode) : this(universityCode, string.Format(CultureInfo.CurrentCulture, ExceptionResource.UniversityNotFoundMessage, universityCode)) { }

        /// <summary>
        /// 初始化UniversityNotFoundException的新实例．
        /// </summary>
        /// <param name="universityCode">院校代码</param>
        /// <param name="message">自定义消息</param>
        public UniversityNotFoundException(string universityCode, string message) : this(universityCode, message, null) { }

        /// <summary>
        /// 初始化UniversityNotFoundException的新实例．
        /// </summary>
        /// <param name="message">自定义消息</param>
        /// <param name="inner">内部异常</param>
        public UniversityNotFoundException(string message, Exception inner) : this(string.Empty, message, inner) { }
        
        /// <summary>
        /// 初始化UniversityNotFoundException的新实例．
        /// </summary>
        /// <param name="universityCode">院校代码</param>
        /// <param name="message">自定义消息</param>
        /// <param name="inner">内部异常</param>
        public UniversityNotFoundException(string universityCode, string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// 初始化UniversityNotFoundException的新实例．
        /// </summary>
        /// <param name="info">数据</param>
        /// <param name="context">内容</param>
        protected UniversityNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
