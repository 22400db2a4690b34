#region Using Directives

using System;

using TALRENIX.LMS.BusinessLogic.Interactive.Resources;

#endregion

namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
    /// <summary>
    /// PrivacyType查询无结果异常
    /// </summary>
    [Serializable]
    public class PrivacyTypeNotFoundException : Exception
    {
        #region Constructors

        /// <summary>
        /// 初始化PrivacyTypeNotFoundException类的新实例。
        /// </summary>
        public PrivacyTypeNotFoundException()
            : base()
        {
        }


        /// <summary>
        /// 初始化PrivacyTypeNotFoundException类的新实例。
        /// </summary>
        /// <param name="privacyTypeID">PrivacyType编号。</param>
        public PrivacyTypeNotFoundException(int privacyTypeID)
            : this(privacyTypeID, String.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.PrivacyTypeNotFoundMessage, privacyTypeID))
        {
        }


        /// <summary>
        /// 初始化PrivacyTypeNotFoundException类的新实例。
        /// </summary>
        /// <param name="privacyTypeID">PrivacyType编号。</param>
        /// <param name="message">表示异常的错误信息。</param>
        public PrivacyTypeNotFoundException(int privacyTypeID, string message)
            : this(privacyTypeID, message, null)
        {
        }


        /// <summary>
        /// 初始化PrivacyTypeNotFoundException类的新实例。
        /// </summary>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public PrivacyTypeNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }


        /// <summary>
        /// 初始化PrivacyTypeNotFoundException类的新实例。
        /// </summary>
        /// <param name="privacyTypeID">PrivacyType编号。</param>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public PrivacyTypeNotFoundException(int privacyTypeID, string message, Exception inner)
            : base(message, inner)
        {
        }


        /// <summary>
        /// 使用指定的序列化和上下文初始化PrivacyTypeNotFoundException类的新实例。
        /// </summary>
        /// <param name="info">序列化对象数据。</param>
        /// <param name="context">有关源和目标的上下文信息。</param>
        protected PrivacyTypeNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
