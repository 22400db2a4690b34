using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.Teaching.Resources
{
    /// <summary>
    /// 教学管理日志资源
    /// </summary>
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class TeachingResource
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal TeachingResource()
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
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.Teaching.Resources.TeachingResource", typeof(TeachingResource).Assembly);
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

        internal static string LearningCenterCode
        {
            get
            {
                return ResourceManager.GetString("LearningCenterCode", resourceCulture);
            }
        }

        internal static string UniversityCode
        {
            get
            {
                return ResourceManager.GetString("UniversityCode", resourceCulture);
            }
        }
    }
}
