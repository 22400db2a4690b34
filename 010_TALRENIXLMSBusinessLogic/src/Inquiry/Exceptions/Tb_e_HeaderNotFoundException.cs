/*
 * Signals that a header looked up by its integer number was not found, and keeps that number in
 * HeaderID. The number-only constructor formats the resource template Tb_e_HeaderNotFoundMessage
 * with the number under the current culture. It chains down to the three-argument constructor, the
 * one place the number is stored before the message and inner exception go to Exception.
 */
#region Using Directives

using System;

using TALRENIX.LMS.BusinessLogic.Inquiry.Resources;

#endregion

namespace TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions
{
    /// <summary>
    /// Tb_e_Header查询无结果异常
    /// </summary>
    [Serializable]
    public class Tb_e_HeaderNotFoundException : Exception
    {
        #region Fields

        /// <summary>
        /// Defaults to 0, which is also the value the message-and-inner constructor passes, so a
        /// HeaderID of 0 cannot tell a real header 0 from a constructor given no number.
        /// </summary>
        int headerIDField;

        #endregion

        #region Properties

        /// <summary>
        /// Header编号
        /// </summary>
        public int HeaderID
        {
            // Reads the stored number back with no check on its range.
            get { return this.headerIDField; }
            // Assigning a new number leaves Message as it was formatted at construction.
            set { this.headerIDField = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// 初始化Tb_e_HeaderNotFoundException类的新实例。
        /// </summary>
        public Tb_e_HeaderNotFoundException()
            : base()
        {
        }


        /// <summary>
        /// 初始化Tb_e_HeaderNotFoundException类的新实例。
        /// </summary>
        /// <param name="headerID">Header编号。</param>
        public Tb_e_HeaderNotFoundException(int headerID)
            : this(headerID, String.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.Tb_e_HeaderNotFoundMessage, headerID))
        {
        }


        /// <summary>
        /// 初始化Tb_e_HeaderNotFoundException类的新实例。
        /// </summary>
        /// <param name="headerID">Header编号。</param>
        /// <param name="message">表示异常的错误信息。</param>
        public Tb_e_HeaderNotFoundException(int headerID, string message)
            : this(headerID, message, null)
        {
        }


        /// <summary>
        /// 初始化Tb_e_HeaderNotFoundException类的新实例。
        /// </summary>
        /// <param name="headerID">Header编号。</param>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public Tb_e_HeaderNotFoundException(int headerID, string message, Exception inner)
            : base(message, inner)
        {
            // Reached from the number-only and number-with-message constructors, so new
            // Tb_e_HeaderNotFoundException(42) stores 42 here with a null inner exception.
            this.headerIDField = headerID;
        }

        /// <summary>
        /// 初始化Tb_e_HeaderNotFoundException类的新实例。
        /// </summary>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public Tb_e_HeaderNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }


        /// <summary>
        /// 使用指定的序列化和上下文初始化Tb_e_HeaderNotFoundException类的新实例。
        /// </summary>
        /// <param name="info">序列化对象数据。</param>
        /// <param name="context">有关源和目标的上下文信息。</param>
        protected Tb_e_HeaderNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
