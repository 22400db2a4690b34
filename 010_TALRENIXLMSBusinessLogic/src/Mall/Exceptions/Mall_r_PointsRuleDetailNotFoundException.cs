using System;

namespace TALRENIX.LMS.BusinessLogic.Mall.Exceptions
{
    /// <summary>
    /// 积分规则明细未找到异常
    /// </summary>
    public class Mall_r_PointsRuleDetailNotFoundException : System.Exception
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Mall_r_PointsRuleDetailNotFoundException()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ///<param name="ruleID">规则ID</param>
        public Mall_r_PointsRuleDetailNotFoundException(Int32 ruleID)
            : this(ruleID, string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionResource.Mall_r_PointsRuleDetailNotFoundMessage, ruleID), null)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ///<param name="ruleID">规则ID</param>
        ///<param name="message">消息</param>
        public Mall_r_PointsRuleDetailNotFoundException(Int32 ruleID, string message)
            : this(ruleID, message, null)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ///<param name="message">消息</param>
        ///<param name="inner">异常</param>
        public Mall_r_PointsRuleDetailNotFoundException(string message, System.Exception inner)
            : this(0, message, inner)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ///<param name="ruleID">规则ID</param>
        ///<param name="message">消息</param>
        ///<param name="inner">异常</param>
        public Mall_r_PointsRuleDetailNotFoundException(Int32 ruleID, string message, System.Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ///<param name="info">序列化信息</param>
        ///<param name="context">上下文</param>
        protected Mall_r_PointsRuleDetailNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { 
        }
    }
}
