using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
    /// <summary>
    /// 用户微博找不到错误
    /// </summary>
    public class UserMicroBlogNotFoundException : Exception
    {
        /// <summary>
        /// 默认构造方法
        /// </summary>
        public UserMicroBlogNotFoundException() { }

        /// <summary>
        /// 异常
        /// </summary>
        /// <param name="ID">异常微博ID</param>
        public UserMicroBlogNotFoundException(int ID)
            : this(ID, 
                    String.Format(CultureInfo.CurrentCulture,
                    Resources.ExceptionResource.UserMicroBlogNotFoundMessage, ID),
                    null) { }

        /// <summary>
        /// 带有异常所属的Action或自定义异常说明的构造函数
        /// </summary>
        /// <param name="ID">异常微博ID</param>
        /// <param name="message">异常详细</param>
        public UserMicroBlogNotFoundException(int ID, string message) : this(ID, message, null) { }

        /// <summary>
        /// 带有自定义异常说明的构造函数
        /// </summary>
        /// <param name="message">异常详细</param>
        /// <param name="inner">异常实体</param>
        public UserMicroBlogNotFoundException(string message, Exception inner) : this(0, message, inner) { }

        /// <summary>
        /// 异常
        /// </summary>
        /// <param name="ID">异常微博ID</param>
        /// <param name="message">异常详细</param>
        /// <param name="inner">异常实体</param>
        public UserMicroBlogNotFoundException(int ID, string message,Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// 序列化方法
        /// </summary>
        /// <param name="info">异常描述信息</param>
        /// <param name="context">序列化文本信息</param>
        protected UserMicroBlogNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
