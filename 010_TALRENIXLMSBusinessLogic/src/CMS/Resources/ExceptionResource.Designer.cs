using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.CMS.Resources
{
    /// <summary>
    /// 内容管理异常信息资源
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
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.CMS.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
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

        internal static string CMS_CatalogExtendNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("CMS_CatalogExtendNotFoundMessage", resourceCulture);
            }
        }

        internal static string CMS_CatalogTypeNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("CMS_CatalogTypeNotFoundMessage", resourceCulture);
            }
        }

        internal static string PostNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("PostNotFoundMessage", resourceCulture);
            }
        }
    }
}
