using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.LMSReports.Resources
{
    /// <summary>
    /// 报表异常信息资源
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
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.LMSReports.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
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

        internal static string ReportForUserRolesNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("ReportForUserRolesNotFoundMessage", resourceCulture);
            }
        }

        internal static string ReportRootListNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("ReportRootListNotFoundMessage", resourceCulture);
            }
        }

        internal static string ReportResourceListNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("ReportResourceListNotFoundMessage", resourceCulture);
            }
        }
    }
}
