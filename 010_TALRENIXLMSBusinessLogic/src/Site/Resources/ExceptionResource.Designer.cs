using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.Site.Resources
{
    /// <summary>
    /// 学习园地异常信息资源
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
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.Site.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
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

        internal static string Site_Config_ControltypeNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Site_Config_ControltypeNotFoundMessage", resourceCulture);
            }
        }

        internal static string Site_Config_Controltype_policyNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Site_Config_Controltype_policyNotFoundMessage", resourceCulture);
            }
        }

        internal static string Site_Config_PathNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Site_Config_PathNotFoundMessage", resourceCulture);
            }
        }

        internal static string Site_Config_UsercontrolNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Site_Config_UsercontrolNotFoundMessage", resourceCulture);
            }
        }

        internal static string Site_EnvironmentNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Site_EnvironmentNotFoundMessage", resourceCulture);
            }
        }

        internal static string Site_EnvironmentTypeNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Site_EnvironmentTypeNotFoundMessage", resourceCulture);
            }
        }

        internal static string Site_FunctionTypeNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Site_FunctionTypeNotFoundMessage", resourceCulture);
            }
        }
    }
}
