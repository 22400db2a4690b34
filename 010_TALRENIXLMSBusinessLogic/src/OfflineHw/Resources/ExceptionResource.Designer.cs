using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Resources
{
    /// <summary>
    /// 离线作业异常信息资源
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
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.OfflineHw.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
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

        internal static string OffLineHwDeletedMessage
        {
            get
            {
                return ResourceManager.GetString("OffLineHwDeletedMessage", resourceCulture);
            }
        }

        internal static string OffLineHwExpiredMessage
        {
            get
            {
                return ResourceManager.GetString("OffLineHwExpiredMessage", resourceCulture);
            }
        }

        internal static string OffLineHwWithoutFileMessage
        {
            get
            {
                return ResourceManager.GetString("OffLineHwWithoutFileMessage", resourceCulture);
            }
        }

        internal static string OperatingRecordsNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("OperatingRecordsNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_b_JobStatusNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_b_JobStatusNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_b_ScoreTypeNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_b_ScoreTypeNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_e_OffLineJobNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_e_OffLineJobNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_r_OfflineMessageNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_r_OfflineMessageNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_r_StudentJobRecordNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_r_StudentJobRecordNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_r_StudentJobRecordStatusExceptionMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_r_StudentJobRecordStatusExceptionMessage", resourceCulture);
            }
        }

        internal static string ViewOtherMessage
        {
            get
            {
                return ResourceManager.GetString("ViewOtherMessage", resourceCulture);
            }
        }
    }
}
