using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Resources
{
    /// <summary>
    /// 课件异常信息资源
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
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.CourseWare.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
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

        internal static string Rs_e_CourseWareViewLogNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_e_CourseWareViewLogNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_e_CoursewareExpandInfoNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_e_CoursewareExpandInfoNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_e_CwCopyrightInfoNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_e_CwCopyrightInfoNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_e_CwShowNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_e_CwShowNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_e_PlayPointNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_e_PlayPointNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_e_QuestionNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_e_QuestionNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_e_VideoAdsNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_e_VideoAdsNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_r_CourseWareAdNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_r_CourseWareAdNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_r_CoursewareRoleNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_r_CoursewareRoleNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_r_CoursewareTerminalNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_r_CoursewareTerminalNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_r_DefaultAdsNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_r_DefaultAdsNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_e_CoursewareNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_e_CoursewareNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_r_CourseWareExecuteOrderNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_r_CourseWareExecuteOrderNotFoundMessage", resourceCulture);
            }
        }

        internal static string Rs_r_CoursewarePromulgateNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Rs_r_CoursewarePromulgateNotFoundMessage", resourceCulture);
            }
        }
    }
}
