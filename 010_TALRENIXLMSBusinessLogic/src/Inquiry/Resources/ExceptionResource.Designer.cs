using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.Inquiry.Resources
{
    /// <summary>
    /// 问卷调查异常信息资源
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
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.Inquiry.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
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

        internal static string Tb_b_ResourceTypeNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_b_ResourceTypeNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_b_TitleTypeNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_b_TitleTypeNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_e_ColumnNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_e_ColumnNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_e_HeaderNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_e_HeaderNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_e_OptionNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_e_OptionNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_e_QueryNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_e_QueryNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_e_TitleNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_e_TitleNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_r_AnswerResultNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_r_AnswerResultNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_r_QueryPublishObjectNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_r_QueryPublishObjectNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_r_QueryResultNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_r_QueryResultNotFoundMessage", resourceCulture);
            }
        }
    }
}
