using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.Chat.Logging
{
    /// <summary>
    /// 聊天记录日志资源
    /// </summary>
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class ChatMessageResource
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ChatMessageResource()
        {
        }

        /// <summary>
        /// 资源管理器
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.Chat.Logging.ChatMessageResource", typeof(ChatMessageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 区域性
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ChatMessageIDEntryKeyLabel
        {
            get
            {
                return ResourceManager.GetString("ChatMessageIDEntryKeyLabel", resourceCulture);
            }
        }
    }
}
