using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.LMSReports.Exceptions
{
    /// <summary>
    /// 报表资源未找到异常
    /// </summary>
    public class ReportResourceListNotFoundException : Exception
    {
        /// <summary>
        /// 报表资源编号
        /// </summary>
        public Guid SourceID { get; set; }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        public ReportResourceListNotFoundException() { }

        /// <summary>
        /// 报表资源未找到异常
        /// </summary>
        /// <param name="sourceID">报表资源编号</param>
        public ReportResourceListNotFoundException(Guid sourceID)
            : this(sourceID,
                    String.Format(CultureInfo.CurrentCulture,
                    Resources.ExceptionResource.ReportResourceListNotFoundMessage, sourceID),
                    null) { }

        /// <summary>
        /// 报表资源未找到异常
        /// </summary>
        /// <param name="sourceID">报表资源编号</param>
        /// <param name="message">消息</param>
        /// <param name="inner">内部异常</param>
        public ReportResourceListNotFoundException(Guid sourceID, string message, Exception inner)
            : base(message, inner)
        {
            SourceID = sourceID;
        }

        /// <summary>
        /// 序列化方法
        /// </summary>
        /// <param name="info">异常描述信息</param>
        /// <param name="context">序列化文本信息</param>
        protected ReportResourceListNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
