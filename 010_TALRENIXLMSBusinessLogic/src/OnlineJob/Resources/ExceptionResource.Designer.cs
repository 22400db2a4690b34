using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob.Resources
{
    /// <summary>
    /// 在线作业异常信息资源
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
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.OnlineJob.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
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

        internal static string Online_e_ExerciseNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Online_e_ExerciseNotFoundMessage", resourceCulture);
            }
        }

        internal static string Online_e_TestPaperNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Online_e_TestPaperNotFoundMessage", resourceCulture);
            }
        }

        internal static string Online_r_BatchCourseExerciseNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Online_r_BatchCourseExerciseNotFoundMessage", resourceCulture);
            }
        }

        internal static string Online_r_CourseExerciseNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Online_r_CourseExerciseNotFoundMessage", resourceCulture);
            }
        }

        internal static string Online_r_ExerciseTestPaperNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Online_r_ExerciseTestPaperNotFoundMessage", resourceCulture);
            }
        }

        internal static string Online_r_HomeworkNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Online_r_HomeworkNotFoundMessage", resourceCulture);
            }
        }
    }
}
