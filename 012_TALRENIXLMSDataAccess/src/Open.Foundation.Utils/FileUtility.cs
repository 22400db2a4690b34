using System.IO;
using System.Web;

namespace Open.Foundation.Utils
{
    /// <summary>
    /// 文件名工具
    /// </summary>
    public static class FileUtility
    {
        /// <summary>
        /// 文件的扩展名，带点，如 ".doc"
        /// </summary>
        public static string GetFileExtension(string fileName)
        {
            return Path.GetExtension(fileName);
        }

        /// <summary>
        /// 按文件的扩展名给出内容类型，如 "image/jpeg"
        /// </summary>
        public static string GetContentType(string fileName)
        {
            return MimeMapping.GetMimeMapping(fileName);
        }
    }
}
