using System;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.Chat.Resources;
namespace TALRENIX.LMS.BusinessLogic.Chat.Exceptions
{
    /// <summary>
    /// Raised when a chat plan cannot be found by ID. The chatPlanID constructor formats the
    /// localized resource with CurrentCulture; for example, ID 42 replaces placeholder {0}. Any
    /// placeholder above {0} makes string.Format throw FormatException while the exception is being
    /// built.
    /// </summary>
    public class Tb_e_ChatPlanNotFoundException : Exception
    {
        /// <summary>
        /// Holds 0 after the parameterless or message-and-inner constructor, which is
        /// indistinguishable from a real plan ID of 0.
        /// </summary>
        private int chatPlanIDField;
        /// <summary>
        /// 聊天计划ID
        /// </summary>
        public int ChatPlanID
        {
            get { return chatPlanIDField; }
            // Setting this later leaves Message as first formatted.
            set { chatPlanIDField = value; }
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_ChatPlanNotFoundException"/>类的新实例。
        /// </summary>
        public Tb_e_ChatPlanNotFoundException()
        {
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_ChatPlanNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="chatPlanID">聊天计划ID</param>
        public Tb_e_ChatPlanNotFoundException(int chatPlanID)
            : this(chatPlanID, string.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.Tb_e_ChatPlanNotFoundMessage, chatPlanID))
        { 
        
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_ChatPlanNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="chatPlanID">聊天计划ID</param>
        /// <param name="message">消息</param>
        public Tb_e_ChatPlanNotFoundException(int chatPlanID, string message)
            : this(chatPlanID, message, null)
        {

        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_ChatPlanNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="chatPlanID">聊天计划ID</param>
        /// <param name="message">消息</param>
        /// <param name="inner">异常实例</param>
        public Tb_e_ChatPlanNotFoundException(int chatPlanID, string message, Exception inner)
            : base(message, inner)
        {
            // Stored after the base constructor, so this value never feeds into Message.
            chatPlanIDField = chatPlanID;
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_ChatPlanNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="inner">异常实例</param>
        public Tb_e_ChatPlanNotFoundException(string message, Exception inner)
            : this(default(int), message, inner)
        { 
        
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_ChatPlanNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">上下文</param>
        protected Tb_e_ChatPlanNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { 
        
        }
    }
}
