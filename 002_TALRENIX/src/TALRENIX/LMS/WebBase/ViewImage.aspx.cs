/*
 * Streams an image whose file path arrives encrypted in the ImageFile query value. It decrypts the
 * path, sets the content type from the file name, names the download "OpenImage.jpg" and ends the
 * response.
 */
using System;
using System.IO;

namespace TALRENIX.LMS.WebBase
{
	public partial class ViewImage : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			string attachment = Request.QueryString["ImageFile"];
			// A missing or empty parameter returns only a text message, and the response is not
			// ended.
			if (string.IsNullOrEmpty(attachment))
			{
				Response.Write("缺少图片地址参数！");
			    return;
			}
			attachment = Open.Foundation.Utils.CryptographyUtility.DecryptTextFromString(attachment);

			Response.Clear();
            try
            {
                Response.ContentType = Open.Foundation.Utils.FileUtility.GetContentType(attachment);
                Response.AppendHeader("Content-Disposition", "filename=OpenImage.jpg");
                Response.TransmitFile(attachment);
            }
            catch (FileNotFoundException)
            {
                Response.Write("获取图片失败！");
            }
            Response.End();
		}
	}
}
