using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Mall.Exceptions
{
    /// <summary>
    /// 积分商品找不到错误
    /// </summary>
    public class Mall_e_PointItemNotFoundException : Exception
    {
        /// <summary>
        /// 默认构造方法
        /// </summary>
        public Mall_e_PointItemNotFoundException() { }

        /// <summary>
        /// 带有异常所属的Action的构造函数
        /// </summary>
        /// <param name="pointItemID">找不到异常的积分商品ID</param>
        public Mall_e_PointItemNotFoundException(int pointItemID)
            : this(pointItemID, 
                    String.Format(CultureInfo.CurrentCulture,
                    Resources.ExceptionResource.Mall_e_PointItemNotFoundMessage, pointItemID),
                    null) { }


        /// <summary>
        /// 带有异常所属的Action或自定义异常说明的构造函数
        /// </summary>
        /// <param name="pointItemID">找不到异常的积分商品ID</param>
        /// <param name="message">异常详细</param>
        public Mall_e_PointItemNotFoundException(int pointItemID, string message) : this(pointItemID, message, null) { }

        /// <summary>
        /// 带有自定义异常说明的构造函数
        /// </summary>
        /// <param name="message">异常详细</param>
        /// <param name="inner">异常实体</param>
        public Mall_e_PointItemNotFoundException(string message, Exception inner) : this(0, message, inner) { }

        /// <summary>
        /// 带有异常所属的Action的构造函数
        /// </summary>
        /// <param name="pointItemID">找不到异常的积分商品ID</param>
        /// <param name="message">异常详细</param>
        /// <param name="inner">异常实体</param>
        public Mall_e_PointItemNotFoundException(int pointItemID, string message,Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// 序列化方法
        /// </summary>
        /// <param name="info">异常描述信息</param>
        /// <param name="context">序列化文本信息</param>
        protected Mall_e_PointItemNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
