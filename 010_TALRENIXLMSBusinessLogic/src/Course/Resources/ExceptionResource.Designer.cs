using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.Course.Resources
{
    /// <summary>
    /// 课程异常信息资源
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
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.Course.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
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

        internal static string Tb_e_CourseNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_e_CourseNotFoundMessage", resourceCulture);
            }
        }
    }
}
