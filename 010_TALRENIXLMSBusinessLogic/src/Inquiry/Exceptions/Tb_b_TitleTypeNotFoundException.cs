using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions
{
    /// <summary>
    /// Tb_b_TitleTypeNotFound错误
    /// </summary>
    public class Tb_b_TitleTypeNotFoundException : Exception
    {
        /// <summary>
        /// 找不到的试题类型ID
        /// </summary>
        public int TitleTypeID { get; set; }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        public Tb_b_TitleTypeNotFoundException() { }

        /// <summary>
        /// Tb_b_TitleTypeNotFoundException
        /// </summary>
        /// <param name="titleTypeID">指定试题类型ID</param>
        public Tb_b_TitleTypeNotFoundException(int titleTypeID)
            : this(titleTypeID,
                    String.Format(CultureInfo.CurrentCulture,
                    Resources.ExceptionResource.Tb_b_TitleTypeNotFoundMessage, titleTypeID),
                    null) { }

        /// <summary>
        /// Tb_b_TitleTypeNotFoundException
        /// </summary>
        /// <param name="titleTypeID">指定试题类型ID</param>
        /// <param name="message">错误消息</param>
        public Tb_b_TitleTypeNotFoundException(int titleTypeID, string message) : this(titleTypeID, message, null) { }

        /// <summary>
        /// Tb_b_TitleTypeNotFoundException
        /// </summary>
        /// <param name="titleTypeID">指定试题类型ID</param>
        /// <param name="message">错误消息</param>
        /// <param name="inner">错误抛出位置</param>
        public Tb_b_TitleTypeNotFoundException(int titleTypeID, string message, Exception inner)
            : base(message, inner)
        {
            // Only this constructor stores the ID, and the other ID-taking constructors reach it
            // through chaining. The (message, inner) overload passes 0 and the parameterless one
            // never sets the property, so TitleTypeID also reads 0 when no ID was given. The
            // sibling not-found exceptions take an ID too, but keep it only inside the formatted
            // message text.
            this.TitleTypeID = titleTypeID;
        }

        /// <summary>
        /// Tb_b_TitleTypeNotFoundException
        /// </summary>
        /// <param name="message">错误消息</param>
        /// <param name="inner">错误抛出位置</param>
        public Tb_b_TitleTypeNotFoundException(string message, Exception inner) : this(0, message, inner) { }

        /// <summary>
        /// 序列化方法
        /// </summary>
        /// <param name="info">异常描述信息</param>
        /// <param name="context">序列化文本信息</param>
        protected Tb_b_TitleTypeNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
