/*
 * Sends one server file to the browser as a download, replacing any buffered output, then ends the
 * response so nothing else is written.
 */
using System.IO;
using System.Web;

namespace TALRENIX.LMS.WebBase
{
    /// <summary>
    /// 文件下载：把服务器上的文件作为附件输出到浏览器
    /// </summary>
    public static class FileDownLoadUtility
    {
        /// <summary>
        /// 以字节流输出文件，文件名取自路径
        /// </summary>
        public static void DownFile(string filePath)
        {
            FileInfo fi = new FileInfo(filePath);
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.ClearHeaders();
            // The name is URL-encoded so non-ASCII names reach the header as ASCII text.
            response.AddHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlEncode(fi.Name));
            response.AddHeader("Content-Length", fi.Length.ToString());
            response.ContentType = "application/octet-stream";
            response.WriteFile(fi.FullName);
            response.Flush();
            response.End();
        }
    }
}
