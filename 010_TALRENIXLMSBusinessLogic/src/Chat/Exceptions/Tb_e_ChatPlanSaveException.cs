using System;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.Chat.Resources;
namespace TALRENIX.LMS.BusinessLogic.Chat.Exceptions
{
    /// <summary>
    /// Raised when saving a chat plan fails. The chatPlanID constructor formats a localized
    /// resource with CurrentCulture, placing the ID at {0}; any placeholder above {0} makes
    /// string.Format throw FormatException. Use the inner overload to carry the underlying failure,
    /// so it stays reachable through InnerException.
    /// </summary>
    public class Tb_e_ChatPlanSaveException : Exception
    {
        /// <summary>
        /// Stays 0 after the parameterless or message-and-inner constructor.
        /// </summary>
        private int chatPlanIDField;
        /// <summary>
        /// 聊天计划ID
        /// </summary>
        public int ChatPlanID
        {
            get { return chatPlanIDField; }
            // Changing the ID after construction leaves Message unchanged.
            set { chatPlanIDField = value; }
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_ChatPlanSaveException"/>类的新实例。
        /// </summary>
        public Tb_e_ChatPlanSaveException()
        {
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_ChatPlanSaveException"/>类的新实例。
        /// </summary>
        /// <param name="chatPlanID">聊天计划ID</param>
        public Tb_e_ChatPlanSaveException(int chatPlanID)
            : this(chatPlanID, string.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.Tb_e_ChatPlanNotFoundMessage, chatPlanID))
        { 
        
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_ChatPlanSaveException"/>类的新实例。
        /// </summary>
        /// <param name="chatPlanID">聊天计划ID</param>
        /// <param name="message">消息</param>
        public Tb_e_ChatPlanSaveException(int chatPlanID, string message)
            : this(chatPlanID, message, null)
        {

        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_ChatPlanSaveException"/>类的新实例。
        /// </summary>
        /// <param name="chatPlanID">聊天计划ID</param>
        /// <param name="message">消息</param>
        /// <param name="inner">异常实例</param>
        public Tb_e_ChatPlanSaveException(int chatPlanID, string message, Exception inner)
            : base(message, inner)
        {
            // Assigned after base(message, inner) has run, so Message is not rebuilt from this ID.
            chatPlanIDField = chatPlanID;
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_ChatPlanSaveException"/>类的新实例。
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="inner">异常实例</param>
        public Tb_e_ChatPlanSaveException(string message, Exception inner)
            : this(default(int), message, inner)
        { 
        
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_ChatPlanSaveException"/>类的新实例。
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">上下文</param>
        protected Tb_e_ChatPlanSaveException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { 
        
        }
    }
}
