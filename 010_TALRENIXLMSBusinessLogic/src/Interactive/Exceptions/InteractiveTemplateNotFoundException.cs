#region Using Directives

using System;

using TALRENIX.LMS.BusinessLogic.Interactive.Resources;

#endregion

namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
    /// <summary>
    /// InteractiveTemplate查询无结果异常
    /// </summary>
    [Serializable]
    public class InteractiveTemplateNotFoundException : Exception
    {
        #region Constructors

        /// <summary>
        /// 初始化InteractiveTemplateNotFoundException类的新实例。
        /// </summary>
        public InteractiveTemplateNotFoundException()
            : base()
        {
        }


        /// <summary>
        /// 初始化InteractiveTemplateNotFoundException类的新实例。
        /// </summary>
        /// <param name="templateID">InteractiveTemplate编号。</param>
        public InteractiveTemplateNotFoundException(int templateID)
            : this(templateID, String.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.InteractiveTemplateNotFoundMessage, templateID))
        {
        }


        /// <summary>
        /// 初始化InteractiveTemplateNotFoundException类的新实例。
        /// </summary>
        /// <param name="templateID">InteractiveTemplate编号。</param>
        /// <param name="message">表示异常的错误信息。</param>
        public InteractiveTemplateNotFoundException(int templateID, string message)
            : this(templateID, message, null)
        {
        }


        /// <summary>
        /// 初始化InteractiveTemplateNotFoundException类的新实例。
        /// </summary>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public InteractiveTemplateNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }


        /// <summary>
        /// 初始化InteractiveTemplateNotFoundException类的新实例。
        /// </summary>
        /// <param name="templateID">InteractiveTemplate编号。</param>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public InteractiveTemplateNotFoundException(int templateID, string message, Exception inner)
            : base(message, inner)
        {
        }


        /// <summary>
        /// 使用指定的序列化和上下文初始化InteractiveTemplateNotFoundException类的新实例。
        /// </summary>
        /// <param name="info">序列化对象数据。</param>
        /// <param name="context">有关源和目标的上下文信息。</param>
        protected InteractiveTemplateNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
