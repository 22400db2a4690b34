#region Using Directives

using System;

using TALRENIX.LMS.BusinessLogic.OfflineHw.Resources;

#endregion

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions
{
    /// <summary>
    /// OperatingRecords查询无结果异常
    /// </summary>
    [Serializable]
    public class OperatingRecordsNotFoundException : Exception
    {
        #region Constructors

        /// <summary>
        /// 初始化OperatingRecordsNotFoundException类的新实例。
        /// </summary>
        public OperatingRecordsNotFoundException()
            : base()
        {
        }


        /// <summary>
        /// 初始化OperatingRecordsNotFoundException类的新实例。
        /// </summary>
        /// <param name="recordsCode">操作编码。</param>
        public OperatingRecordsNotFoundException(string recordsCode)
            : this(recordsCode, String.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.OperatingRecordsNotFoundMessage, recordsCode))
        {
        }


        /// <summary>
        /// 初始化OperatingRecordsNotFoundException类的新实例。
        /// </summary>
        /// <param name="recordsCode">操作编码。</param>
        /// <param name="message">表示异常的错误信息。</param>
        public OperatingRecordsNotFoundException(string recordsCode, string message)
            : this(recordsCode, message, null)
        {
        }


        /// <summary>
        /// 初始化OperatingRecordsNotFoundException类的新实例。
        /// </summary>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public OperatingRecordsNotFoundException(string message, Exception inner)
            : this(string.Empty, message, inner)
        {
        }


        /// <summary>
        /// 初始化OperatingRecordsNotFoundException类的新实例。
        /// </summary>
        /// <param name="recordsCode">操作编码。</param>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public OperatingRecordsNotFoundException(string recordsCode, string message, Exception inner)
            : base(message, inner)
        {
        }


        /// <summary>
        /// 使用指定的序列化和上下文初始化OperatingRecordsNotFoundException类的新实例。
        /// </summary>
        /// <param name="info">序列化对象数据。</param>
        /// <param name="context">有关源和目标的上下文信息。</param>
        protected OperatingRecordsNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
