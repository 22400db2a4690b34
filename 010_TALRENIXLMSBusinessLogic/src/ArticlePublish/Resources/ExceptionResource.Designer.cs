using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Resources
{
    /// <summary>
    /// 文章发布异常信息资源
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
                    ResourceManager temp = new ResourceManager("TALRENIX.LMS.BusinessLogic.ArticlePublish.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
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

        internal static string Tb_e_ArticleColumnsNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_e_ArticleColumnsNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_e_CommentItemNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_e_CommentItemNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_e_CommentsNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_e_CommentsNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_e_InfoLevelNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_e_InfoLevelNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_e_InfoNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_e_InfoNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_r_ArticleCommentItemNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_r_ArticleCommentItemNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_r_InfoClickRecordNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_r_InfoClickRecordNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_r_InfoFeedBackNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_r_InfoFeedBackNotFoundMessage", resourceCulture);
            }
        }

        internal static string Tb_r_SendObjectNotFoundMessage
        {
            get
            {
                return ResourceManager.GetString("Tb_r_SendObjectNotFoundMessage", resourceCulture);
            }
        }
    }
}
