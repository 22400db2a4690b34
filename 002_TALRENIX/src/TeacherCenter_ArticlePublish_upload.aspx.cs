/*
 * Receives one uploaded file for article publishing and reports the result to the parent window
 * with written-out script. Page_Load picks the allowed-extension list from the Filetype request
 * value, then calls upFile, which checks size, then extension, before saving. Each saved file gets
 * a prefix-plus-ticks name inside a per-day folder under WebUtility.ArticlePath. Its URL under
 * WebUtility.ArticleUrl is then sent back. sAllowExt has to be set before upFile runs, which is
 * why the switch comes first.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


/// <summary>
/// 文件上传类
/// </summary>
public partial class TeacherCenter_ArticlePublish_upload : System.Web.UI.Page
{
    /// <summary>
    /// Stays empty for any Filetype the switch does not list, and IsAllowedExt then rejects every
    /// file.
    /// </summary>
    public string sAllowExt = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        string iFiletype = "";
        // Request[] searches the query string, form, cookies and server variables; a missing key
        // gives null, which matches no case.
        iFiletype = Request["Filetype"];

        switch (iFiletype)
        {
            case "image": sAllowExt = TALRENIX.LMS.WebBase.WebUtility.image;//文件类型为图片
                break;
            case "Rm": sAllowExt = TALRENIX.LMS.WebBase.WebUtility.Rm;     //文件类型为视讯
                break;
            case "flash": sAllowExt = TALRENIX.LMS.WebBase.WebUtility.flash;   //文件类型为flash
                break;
            case "FileAttachment": sAllowExt = TALRENIX.LMS.WebBase.WebUtility.FileAttachment; //文件类型为附件
                break;
            case "Media": sAllowExt = TALRENIX.LMS.WebBase.WebUtility.Media;//文件类型为视讯2
                break;
        }
        // Runs on every request; when no file was posted it writes nothing.
        upFile();

    }
    /// <summary>
    /// 文件上传
    /// </summary>
    public void upFile()
    {
        //取得公告附件的TEMP物理路径
        string temppath = TALRENIX.LMS.WebBase.WebUtility.ArticlePath;
        if (uploadfile.HasFile)
        {
            // MaxFileSize is in kilobytes; Checksize multiplies it by 1024 before comparing with
            // the byte length.
            long maxsize = Convert.ToInt64(TALRENIX.LMS.WebBase.WebUtility.MaxFileSize);
            if (Checksize(maxsize, uploadfile.FileContent.Length))
            {
                try
                {
                    string file_end = System.IO.Path.GetExtension(uploadfile.FileName);
                    // The extension is checked only after the size test passes.
                    if (!IsAllowedExt(file_end))
                    {
                        OutScript("parent.UploadError('请选择有效的上传文件！')");
                        return;
                    }
                    string file_name = GetFileName() + file_end;
                    string file_path = GetFilePath(temppath);
                    // The root path and date folder are joined directly, so ArticlePath must end
                    // with a separator for the folder to sit inside it.
                    string uppath = temppath + file_path + "/" + file_name;
                    uploadfile.SaveAs(uppath);
                    //取得公告附件的Url地址
                    string articleUrl = TALRENIX.LMS.WebBase.WebUtility.ArticleUrl;
                    OutScript("parent.UploadSaved('" + articleUrl + file_path + "/" + file_name + "')");
                }
                catch
                {
                    // Any failure while saving gets the same message as a bad extension.
                    OutScript("parent.UploadError('请选择有效的上传文件！')");
                }
            }
            else
            {
                OutScript("parent.UploadError('你上传的文件总大小超出了最大限制（" + maxsize.ToString() + "KB）！')");
            }
        }
    }
    /// <summary>
    /// 文件类型检查
    /// </summary>
    /// <param name="fileExt">上传文件扩展名</param>
    private bool IsAllowedExt(string fileExt)
    {
        // Example: ".JPG" becomes "JPG" and, with a list of "jpg|gif", matches the first entry
        // ignoring case; an entry such as "*.png" is trimmed to "png" before comparing.
        string ext = (fileExt ?? "").TrimStart('.');
        if (ext.Length == 0 || string.IsNullOrEmpty(sAllowExt))
        {
            return false;
        }
        foreach (string allowed in sAllowExt.Split(new char[] { '|', ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
            if (string.Equals(allowed.Trim().TrimStart('*', '.'), ext, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 文件大小检查
    /// </summary>
    /// <param name="iMaxFileSize">最大上传文件大小参数</param>
    /// <param name="iFileSize">上传文件大小</param>
    public bool Checksize(long iMaxFileSize, long iFileSize)
    {
        // Example: a limit of 2048 allows up to 2,097,152 bytes, and a file of exactly that size
        // passes.
        if (iFileSize > iMaxFileSize * 1024)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 生产文件名
    /// </summary>
    /// <returns></returns>
    public string GetFileName()
    {
        string filename = "";
        string filenamepre = TALRENIX.LMS.WebBase.WebUtility.FileNamePre;
        // Uniqueness rests on the local-time tick count after the WebUtility.FileNamePre prefix.
        filename = filenamepre + DateTime.Now.Ticks.ToString();
        return filename;
    }
    /// <summary>
    /// 需要上传文件的路径
    /// </summary>
    /// <param name="strRootPath">需要上传文件的路径</param>
    /// <returns></returns>
    public string GetFilePath(string strRootPath)
    {
        string strClearFolder = "";
        try
        {
            // Month and day are not zero-padded, so the fifth day of May gives a folder ending in
            // -5-5.
            strClearFolder = DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString();
            if (!System.IO.Directory.Exists(strRootPath + strClearFolder)) // 日期文件夹
            {
                System.IO.Directory.CreateDirectory(strRootPath + strClearFolder);
            }
        }
        catch
        {
            // If the existence check or the creation throws, the folder part is empty and upFile
            // joins the root path, "/" and the file name directly.
            strClearFolder = "";
        }
        return strClearFolder;
    }
    /// <summary>
    /// 脚本弹出窗口
    /// </summary>
    /// <param name="str"></param>
    public void OutScript(string str)
    {
        // Calls the given function on the parent window, then history.back() returns this window
        // to its previous page.
        Response.Write("<script language=javascript>" + str + ";history.back()</script>");
    }
}
