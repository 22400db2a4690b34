/*
 * Gives the answer-attachment upload settings, reading the session first and the application
 * settings second. Every property goes through HttpContext.Current, so it needs a current request,
 * and the path properties also need its session. The error messages are built from the same
 * extension list and size limit that OpenTestPaper.Upload checks files against, so the two stay in
 * step.
 */
using System.Configuration;
using System.Web;

namespace OpenTestPaper.Configuration
{
    /// <summary>
    /// Upload 答题附件的上传设置。路径取试卷组件放在会话中的编辑器上传路径（见
    /// UserControl_TestPaper.SetUploadPath），没有时取同名的配置项；大小和类型取编辑器附件的配置项。
    /// </summary>
    public static class Upload
    {
        /// <summary>
        /// 上传目录的网址
        /// </summary>
        public static string UploadUrlPath
        {
            get
            {
                object path = HttpContext.Current.Session["FCKeditor:UserFilesPath"];
                // A path stored in the session overrides the configured one.
                return path != null ? path.ToString() : ConfigurationManager.AppSettings["FCKeditor:UserFilesPath"];
            }
        }

        /// <summary>
        /// 上传目录的物理路径
        /// </summary>
        public static string UploadPhysicsPath
        {
            get
            {
                object path = HttpContext.Current.Session["FCKeditor:UserFilesPhysicsPath"];
                // The configured value is relative to the application root and is mapped under
                // "~/", but a session value is returned as it is.
                return path != null ? path.ToString() : HttpContext.Current.Server.MapPath("~/" + ConfigurationManager.AppSettings["FCKeditor:UserFilesPhysicsPath"]);
            }
        }

        /// <summary>
        /// 允许上传的大小（KB）
        /// </summary>
        public static int UploadAllowedSize
        {
            get
            {
                string size = ConfigurationManager.AppSettings["AttachmentSize"];
                // With no setting the limit is 2048 KB; a value that is not an integer makes
                // int.Parse throw.
                return size == null ? 2048 : int.Parse(size);
            }
        }

        /// <summary>
        /// 允许上传的扩展名，以“|”分隔
        /// </summary>
        public static string UploadExtensions
        {
            // Two lists are joined. For example, "doc|pdf" and "jpg" give "doc|pdf|jpg"; a missing
            // setting leaves an empty entry.
            get { return ConfigurationManager.AppSettings["FileAttachment"] + "|" + ConfigurationManager.AppSettings["image"]; }
        }

        public static string UploadExtensionsErrorMessage
        {
            get { return "只能上传以下类型的文件：" + UploadExtensions.Replace("|", "、"); }
        }

        public static string UploadSizeErrorMessage
        {
            // Integer division truncates, so 2048 KB shows as 2M and 1500 KB as 1M.
            get { return string.Format("上传的文件不能大于{0}M！", UploadAllowedSize / 1024); }
        }
    }
}
