using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.Evaluation.Resources
{
    /// <summary>
    /// 评估异常信息资源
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
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.Evaluation.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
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

        internal static string Evaluation_b_ObjTypeNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Evaluation_b_ObjTypeNotFoundMessage", resourceCulture);
            }
        }

        internal static string Evaluation_e_ItemNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Evaluation_e_ItemNotFoundMessage", resourceCulture);
            }
        }

        internal static string Evaluation_e_PlateNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Evaluation_e_PlateNotFoundMessage", resourceCulture);
            }
        }

        internal static string Evaluation_e_ResultNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Evaluation_e_ResultNotFoundMessage", resourceCulture);
            }
        }

        internal static string Evaluation_e_ResultSubjectiveNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Evaluation_e_ResultSubjectiveNotFoundMessage", resourceCulture);
            }
        }

        internal static string Evaluation_r_DistributeNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Evaluation_r_DistributeNotFoundMessage", resourceCulture);
            }
        }
    }
}
