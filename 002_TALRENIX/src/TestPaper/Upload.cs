/*
 * Checks an uploaded attachment's extension and size against the limits in Configuration.Upload,
 * and builds a unique file name for saving it.
 */
using System;
using System.IO;

namespace OpenTestPaper
{
    /// <summary>
    /// Upload 答题附件的上传规则。
    /// </summary>
    public class Upload
    {
        /// <summary>
        /// 附件保存的文件名（以“/”开头，接在上传目录之后），由前缀、新的唯一名称和原扩展名组成。
        /// </summary>
        public string GetUploadSaveAsFileName(string fileName, string prefix)
        {
            // For example, "Report.DOC" with prefix "hw" gives "/hw", then 32 hex digits, then
            // ".doc". A file without an extension gets no suffix.
            return "/" + prefix + Guid.NewGuid().ToString("N") + Path.GetExtension(fileName).ToLower();
        }

        /// <summary>
        /// 文件扩展名是否允许上传
        /// </summary>
        public bool FileExtensionAllowed(string fileName)
        {
            // The extension is compared without its dot and in lower case. Empty list entries
            // never match, because a file with no extension is already rejected.
            string extension = Path.GetExtension(fileName).TrimStart('.').ToLower();
            if (extension == "")
            {
                return false;
            }
            foreach (string allowed in Configuration.Upload.UploadExtensions.Split('|'))
            {
                if (allowed.Trim().ToLower() == extension)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 文件大小（字节）是否在允许的范围内
        /// </summary>
        public bool FileSizeAllowed(int fileSize)
        {
            // The KB limit is converted to bytes, so 2048 becomes 2097152, and a file of exactly
            // that size passes.
            return fileSize <= Configuration.Upload.UploadAllowedSize * 1024;
        }
    }
}
