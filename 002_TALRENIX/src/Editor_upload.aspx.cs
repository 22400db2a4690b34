/*
 * Accepts a file posted from the editor's upload dialog, checks its size and extension, and saves
 * it into a per-day folder. Page_Load loads the settings the editor control stored in session and
 * picks the allowed-extension list from the "Filetype" request value. On postback, upFile runs the
 * checks and the save. Each setting prefers the session value and falls back to the appSettings
 * key of the same name. Every outcome, success or error, is sent through OutScript, which calls a
 * function on the parent window and then navigates back.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;

/// <summary>
/// 文件上传页面
/// </summary>
public partial class Editor_upload : System.Web.UI.Page
{
    //可用文件类型
    protected string sAllowExt = String.Empty;
    /// <summary>
    /// Filled from session in Page_Load. The getters below dereference it, so they must only run
    /// after that load has succeeded.
    /// </summary>
    Hashtable htEditorConfig = null;

    /// <summary>
    /// 上传文件的保存物理路径
    /// </summary>
    string AttachmentPath
    {
        // The session value wins over appSettings. The result is empty when neither source has it,
        // and upFile rejects that.
        get
        {
            string path=string.Empty;
            if (htEditorConfig.ContainsKey("AttachmentPath"))
            {
                path = htEditorConfig["AttachmentPath"].ToString();
            }
            else if (ConfigurationManager.AppSettings["AttachmentPath"] != null)
            {
                path = ConfigurationManager.AppSettings["AttachmentPath"];
            }
            return path;
        }
    }

    string AttachmentUrl
    {
        get
        {
            string url = string.Empty;
            if (htEditorConfig.ContainsKey("AttachmentUrl"))
            {
                url =htEditorConfig["AttachmentUrl"].ToString();
            }
            else if(ConfigurationManager.AppSettings["AttachmentUrl"] != null)
            {
                url = ConfigurationManager.AppSettings["AttachmentUrl"];
            }
            return url;
        }
    }

    int AttachmentSize
    {
        // Limit in kilobytes, defaulting to 2048 (2 MB) when neither source sets it. A non-numeric
        // value makes int.Parse throw FormatException.
        get
        {
            int size = 2048;
            if (htEditorConfig.ContainsKey("AttachmentSize"))
            {
                size = int.Parse(htEditorConfig["AttachmentSize"].ToString());
            }
            else if (ConfigurationManager.AppSettings["AttachmentSize"] != null)
            {
                size = int.Parse(ConfigurationManager.AppSettings["AttachmentSize"]);
            }
            return size;
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        htEditorConfig = Session["Editor.Config"] as Hashtable;
        // Reached when the session has expired or the editor control never loaded in this session.
        if (htEditorConfig == null)
        {
            OutScript("parent.UploadError('编辑器配置已失效，请刷新页面后重试！')");
            return;
        }
        String sType = "";
        sType = Request["Filetype"];

        // A missing or unrecognised Filetype matches no case and leaves sAllowExt empty, so every
        // upload is then refused as a disallowed type.
        switch (sType)
        {
            case "image":
                if (htEditorConfig.ContainsKey("ImageType"))
                {
                    sAllowExt = htEditorConfig["ImageType"].ToString();
                }
                else
                {
                    sAllowExt = ConfigurationManager.AppSettings["image"].ToString();
                }
                break;
            case "Rm":
                if (htEditorConfig.ContainsKey("RmType"))
                {
                    sAllowExt = htEditorConfig["RmType"].ToString();
                }
                else
                {
                    sAllowExt = ConfigurationManager.AppSettings["Rm"].ToString();
                }
                break;
            case "flash":

                if (htEditorConfig.ContainsKey("FlashType"))
                {
                    sAllowExt = htEditorConfig["FlashType"].ToString();
                }
                else
                {
                    sAllowExt = ConfigurationManager.AppSettings["flash"].ToString();
                }
                break;
            case "FileAttachment":

                if (htEditorConfig.ContainsKey("FileAttachmentType"))
                {
                    sAllowExt = htEditorConfig["FileAttachmentType"].ToString();
                }
                else
                {
                    sAllowExt = ConfigurationManager.AppSettings["FileAttachment"].ToString();
                }
                break;
            case "Media":
                if (htEditorConfig.ContainsKey("MediaType"))
                {
                    sAllowExt = htEditorConfig["MediaType"].ToString();
                }
                else
                {
                    sAllowExt = ConfigurationManager.AppSettings["Media"].ToString();
                }
                break;
        }
        // Only a postback carries the file; the first GET just renders the upload form.
        if (IsPostBack)
        {
            upFile();
        }
    }

    /// <summary>
    /// 上传函数
    /// </summary>
    public void upFile()
    {
        string sRootPath = string.Empty;
        string sUploadPath = string.Empty;

        // Checks run in this order: path, URL, file presence, size, extension, folder. The first
        // failure writes its message and stops.
        if(string.IsNullOrEmpty(AttachmentPath))
        {
            OutScript("parent.UploadError('没有配置有效的文件存放目录！')");
            return;
        }
        sRootPath = AttachmentPath;

        if (string.IsNullOrEmpty(AttachmentUrl))
        {
            OutScript("parent.UploadError('没有配置有效的文件浏览目录！')");
            return;
        }

        sUploadPath = AttachmentUrl;

        // With no file selected, nothing is written at all.
        if (uploadfile.HasFile)
        {
            long iFileSize = System.Convert.ToInt64( AttachmentSize);
            // With the default of 2048 KB, files up to 2,097,152 bytes pass.
            if (Checksize(iFileSize, uploadfile.FileContent.Length))
            {
                try
                {
                    //获取文件扩展名
                    string extm = Path.GetExtension(uploadfile.FileName);
                    if (!IsAllowedExtension(extm))
                    {
                        OutScript("parent.UploadError('不允许上传该类型的文件！')");
                        return;
                    }
                    // The extension is kept as posted, for example ".JPG". The name is the prefix
                    // from GetFileName followed by the tick count.
                    string fileName = GetFileName() + extm;
                    // An empty return means the day folder could not be checked or created.
                    string filePath = GetFilePath(sRootPath);

                    if (string.IsNullOrEmpty(filePath))
                    {
                        OutScript("parent.UploadError('没有足够权限上传文件到服务器！')");
                        return;
                    }
                    // Root, folder and file name are joined by plain concatenation, so the root
                    // path needs a trailing separator for the day folder to sit inside it. The
                    // returned URL uses the same folder with "/" separators.
                    string saveFilePath = sRootPath + filePath + @"\" + fileName;
                    uploadfile.SaveAs(saveFilePath);
                    OutScript("parent.UploadSaved('" + sUploadPath + filePath + "/" + fileName + "')");
                }
                catch (Exception ee)
                {
                    // Any exception from the block, including IO and permission errors, is
                    // reported with its message rather than rethrown.
                    OutScript(string.Format("parent.UploadError('文件上传失败:{0}！')", ee.Message));
                }
            }
            else
            {
                OutScript("parent.UploadError('你上传的文件总大小超出了最大限制（" + iFileSize.ToString() + "KB）！')");
            }
        }
    }

    /// <summary>
    /// 检查扩展名是否在可用文件类型中
    /// </summary>
    private bool IsAllowedExtension(string extm)
    {
        // A file without an extension, or an empty allowed list, is always rejected.
        if (string.IsNullOrEmpty(extm) || string.IsNullOrEmpty(sAllowExt))
        {
            return false;
        }
        string ext = extm.TrimStart('.');
        // List entries may be separated by "|", ",", ";" or spaces and may carry a "*" or "."
        // prefix. The comparison ignores case, so ".JPG" matches the entry "*.jpg" in
        // "*.jpg|*.gif".
        foreach (string item in sAllowExt.Split(new char[] { '|', ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
            if (string.Equals(item.Trim().TrimStart('*', '.'), ext, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查是否超过设定的大小
    /// </summary>
    /// <param name="iMaxFileSize">iMaxFileSize=MB*1024 单位为KB</param>
    /// <param name="iFileSize">文件实际大小Byte</param>
    /// <returns></returns>
    public bool Checksize(long iMaxFileSize, long iFileSize)
    {
        // Compares the maximum in KB times 1024 with the size in bytes, so a file exactly at the
        // limit passes.
        if (iFileSize > iMaxFileSize * 1024)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 取得文件名，以Ticks为文件名，可以根据开发要求修改
    /// </summary>
    /// <returns></returns>
    public string GetFileName()
    {
        string temp = "";

        // Reads the prefix from appSettings only, not the FileNamePre value the editor control
        // stored in session. If the key is missing, ToString throws, and upFile reports that as an
        // upload failure.
        string NamePre = ConfigurationManager.AppSettings["FileNamePre"].ToString();
        // Ticks keeps names apart for uploads made at different moments; two uploads reading the
        // same tick value would get the same name.
        temp =  NamePre + DateTime.Now.Ticks.ToString(); //防止文件覆盖

        return temp;
    }

    /// <summary>
    /// 取得文件路径
    /// </summary>
    /// <param name="strRootPath"></param>
    /// <returns></returns>
    public string GetFilePath(string strRootPath)
    {
        string strTemp = "";
        try
        {
            // The folder name is year-month-day without zero padding, so single-digit months and
            // days give one-digit segments.
            strTemp = DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString();
            if (!Directory.Exists(strRootPath + strTemp))
            {
                Directory.CreateDirectory(strRootPath + strTemp);
            }
        }
        catch
        {
            strTemp = "";
        }

        return strTemp;
    }

    ///<summary>
    ///返回JS
    ///</summary>
    public void OutScript(string str)
    {
        // Every message is followed by history.back(), so this window navigates back after the
        // parent function has been called.
        Response.Write("<script language=javascript>" + str + ";history.back()</script>");
    }

}
