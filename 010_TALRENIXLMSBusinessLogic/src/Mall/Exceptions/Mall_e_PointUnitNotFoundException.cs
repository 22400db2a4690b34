using System;

namespace TALRENIX.LMS.BusinessLogic.Mall.Exceptions
{
    /// <summary>
    /// 积分单位未找到异常
    /// </summary>
    public class Mall_e_PointUnitNotFoundException : System.Exception
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Mall_e_PointUnitNotFoundException()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ///<param name="pointUnitCode">积分单位编码</param>
        public Mall_e_PointUnitNotFoundException(string pointUnitCode)
            : this(pointUnitCode, string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionResource.Mall_e_PointUnitNotFoundMessage, pointUnitCode), null)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ///<param name="pointUnitCode">积分单位编码</param>
        ///<param name="message">消息</param>
        public Mall_e_PointUnitNotFoundException(string pointUnitCode, string message)
            : this(pointUnitCode, message, null)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ///<param name="message">消息</param>
        ///<param name="inner">异常</param>
        public Mall_e_PointUnitNotFoundException(string message, System.Exception inner)
            : this(string.Empty, message, inner)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ///<param name="pointUnitCode">积分单位编码</param>
        ///<param name="message">消息</param>
        ///<param name="inner">异常</param>
        public Mall_e_PointUnitNotFoundException(string pointUnitCode, string message, System.Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ///<param name="info">序列化信息</param>
        ///<param name="context">上下文</param>
        protected Mall_e_PointUnitNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { 
        }
    }
}
