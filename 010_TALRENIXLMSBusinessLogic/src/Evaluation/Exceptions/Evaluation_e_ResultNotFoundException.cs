/*
 * Marks a lookup of an evaluation result by integer ID that found nothing, and carries that ID for
 * callers that catch it. Every ID-taking constructor ends in the three-argument one, which
 * forwards the message and inner exception to Exception and stores the ID in its field. The
 * ID-only overload first formats the Evaluation_e_ResultNotFoundMessage resource with
 * CurrentCulture, using the ID as argument 0. The (message, inner) overload stores 0 explicitly.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Evaluation.Exceptions
{
    /// <summary>
    /// It derives straight from Exception, so a handler that catches Exception also catches this
    /// one.
    /// </summary>
    public class Evaluation_e_ResultNotFoundException : Exception
    {
        /// <summary>
        /// Stays 0 whenever no ID was passed, including after the serialization constructor, which
        /// only forwards to the base and reads no ID back.
        /// </summary>
        private int resultIDField;

        /// <summary>
        /// 记录ID
        /// </summary>
        public int ResultID
        {
            get
            {
                return resultIDField;
            }
            set
            {
                resultIDField = value;
            }
        }

        /// <summary>
        /// 初始化Evaluation_e_ResultNotFoundException的新实例．
        /// </summary>
        public Evaluation_e_ResultNotFoundException() : base() { }

        /// <summary>
        /// 初始化Evaluation_e_ResultNotFoundException的新实例．
        /// </summary>
        /// <param name="resultID">记录ID</param>
        public Evaluation_e_ResultNotFoundException(int resultID) : this(resultID, string.Format(CultureInfo.CurrentCulture,
            Resources.ExceptionResource.Evaluation_e_ResultNotFoundMessage, resultID), null) { }

        /// <summary>
        /// 初始化Evaluation_e_ResultNotFoundException的新实例．
        /// </summary>
        /// <param name="resultID">记录ID</param>
        /// <param name="message">自定义消息</param>
        public Evaluation_e_ResultNotFoundException(int resultID, string message) : this(resultID, message, null) { }

        /// <summary>
        /// 初始化Evaluation_e_ResultNotFoundException的新实例．
        /// </summary>
        /// <param name="resultID">记录ID</param>
        /// <param name="message">自定义消息</param>
        /// <param name="inner">内部异常</param>
        public Evaluation_e_ResultNotFoundException(int resultID, string message, Exception inner) : base(message, inner) { this.resultIDField = resultID; }

        /// <summary>
        /// 初始化Evaluation_e_ResultNotFoundException的新实例．
        /// </summary>
        /// <param name="message">自定义消息</param>
        /// <param name="inner">内部异常</param>
        public Evaluation_e_ResultNotFoundException(string message, Exception inner) : this(0, message, inner) { }

        /// <summary>
        /// 初始化Evaluation_e_ResultNotFoundException的新实例．
        /// </summary>
        /// <param name="info">数据</param>
        /// <param name="context">内容</param>
        protected Evaluation_e_ResultNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
