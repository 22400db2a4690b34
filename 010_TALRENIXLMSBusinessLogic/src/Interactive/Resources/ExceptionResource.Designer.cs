using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Resources
{
    /// <summary>
    /// 互动异常信息资源
    /// </summary>
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class ExceptionResource
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ExceptionResource()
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
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.Interactive.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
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

        internal static string FriendsGroupNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("FriendsGroupNotFoundMessage", resourceCulture);
            }
        }

        internal static string FriendsNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("FriendsNotFoundMessage", resourceCulture);
            }
        }

        internal static string GroupChatNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("GroupChatNotFoundMessage", resourceCulture);
            }
        }

        internal static string GroupMembersNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("GroupMembersNotFoundMessage", resourceCulture);
            }
        }

        internal static string GroupNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("GroupNotFoundMessage", resourceCulture);
            }
        }

        internal static string GroupTypeNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("GroupTypeNotFoundMessage", resourceCulture);
            }
        }

        internal static string InteractiveTemplateNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("InteractiveTemplateNotFoundMessage", resourceCulture);
            }
        }

        internal static string MessageNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("MessageNotFoundMessage", resourceCulture);
            }
        }

        internal static string MessageStatusNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("MessageStatusNotFoundMessage", resourceCulture);
            }
        }

        internal static string PrivacyTypeNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("PrivacyTypeNotFoundMessage", resourceCulture);
            }
        }

        internal static string UserInfoNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("UserInfoNotFoundMessage", resourceCulture);
            }
        }

        internal static string UserInteractiveNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("UserInteractiveNotFoundMessage", resourceCulture);
            }
        }

        internal static string UserMicroBlogNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("UserMicroBlogNotFoundMessage", resourceCulture);
            }
        }

        internal static string UserPrivacyNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("UserPrivacyNotFoundMessage", resourceCulture);
            }
        }

        internal static string UserSignatureNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("UserSignatureNotFoundMessage", resourceCulture);
            }
        }
    }
}
