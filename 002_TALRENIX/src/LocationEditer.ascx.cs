/*
 * Collects the location of an ad video, either as a typed http link or as an uploaded file, plus
 * an ad link. A radio list switches between a URL panel (value "0", selected on the first request)
 * and an upload panel. GetLocation is the call that returns the result. In URL mode it checks the
 * link against the extensions in WebUtility.VideoAdsExt. In upload mode it runs FileUpload, which
 * checks size and extension, saves the file in a dated folder and records its public path in
 * UploadedFileLocation. Errors come back through an out parameter that is empty on success.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;

public partial class Admin_CoursewareManager_VideoAds_Controls_LocationEditer :
    System.Web.UI.UserControl
{
    #region 属性

    /// <summary>
    /// 广告地址
    /// </summary>
    public string Location
    {
        // Write-only: it fills the URL text box, and the value is read back through GetLocation.
        set
        {
            ViewState["Location"] = value;
            this.txtURL.Text = value;
        }
    }

    /// <summary>
    /// 广告链接
    /// </summary>
    public string AdsLink
    {
        // Reads the text box each time, so the value reflects what was typed on this postback.
        get
        {
            ViewState["AdsLink"] = this.txtAdsLink.Text;
            return (string)ViewState["AdsLink"];
        }
        set
        {
            ViewState["AdsLink"] = value;
            this.txtAdsLink.Text = value;
        }
    }

    /// <summary>
    /// 已上传文件的访问地址
    /// </summary>
    public string UploadedFileLocation
    {
        // A null in view state becomes an empty string, so callers never get null. The value
        // survives postbacks, so an earlier upload is reused when no new file is chosen.
        get
        {
            if (ViewState["UploadedFileLocation"] == null)
            {
                ViewState["UploadedFileLocation"] = "";
            }
            return (string)ViewState["UploadedFileLocation"];
        }
        set { ViewState["UploadedFileLocation"] = value; }
    }

    #endregion

    #region 页面事件

    ///<Summary>
    /// Page_Load
    ///</Summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            this.rbl_LocationType.SelectedValue = "0";
            this.divURL.Visible = true;
        }
    }

    ///<Summary>
    /// 切换地址类型
    ///</Summary>
    protected void RadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.rbl_LocationType.SelectedValue == "0")
        {
            this.divUpload.Visible = false;
            this.divURL.Visible = true;
            this.lblURL.Text = "网址：";
        }
        else
        {
            this.divURL.Visible = false;
            this.divUpload.Visible = true;
            this.lblURL.Text = "上传：";
        }
    }

    #endregion

    #region 自定义函数

    /// <summary>
    /// 获取广告地址
    /// </summary>
    /// <param name="error">错误信息</param>
    /// <returns></returns>
    public string GetLocation(out string error)
    {
        string location = string.Empty;
        string extList = string.Empty;
        error = "";
        if (this.rbl_LocationType.SelectedValue == "0")
        {
            location = this.txtURL.Text;
            if (string.IsNullOrEmpty(location))
            {
                error = "请输入广告地址！";
            }
            else
            {
                bool isValidExt = false;
                if (location.ToLower().IndexOf("http://") != 0)
                {
                    error = "外部链接路径必须以'http://'开头！";
                }
                else
                {
                    // Only the location is lowercased, so entries in VideoAdsExt match only if
                    // written in lower case. extList gathers the entries tested before a match; on
                    // failure it holds all of them for the message.
                    for (int i = 0; i < WebUtility.VideoAdsExt.Length; i++)
                    {
                        if (location.ToLower().EndsWith(WebUtility.VideoAdsExt[i]))
                        {
                            isValidExt = true;
                            break;
                        }
                        if (extList == string.Empty)
                        {
                            extList += WebUtility.VideoAdsExt[i];
                        }
                        else
                        {
                            extList = extList + "," + WebUtility.VideoAdsExt[i];
                        }
                    }
                    if (!isValidExt)
                    {
                        error = "外部链接文件的扩展名必须在（" + extList + "）中！";
                    }
                }
            }
        }
        else
        {
            if (this.FileUpload1.HasFile)
            {
                error = FileUpload();
            }
            // Read even when no file was posted, so the last successful upload is returned. With
            // none, both the location and the error are empty.
            location = UploadedFileLocation;
        }
        return location;
    }

    /// <summary>
    /// 上传广告文件
    /// </summary>
    /// <returns>错误信息</returns>
    private string FileUpload()
    {
        string errorMessage = string.Empty;
        string rootPath = WebUtility.VideoAdsUploadPath;
        string extList = string.Empty;
        if (this.FileUpload1.HasFile)
        {
            // VideoAdsSize is in kilobytes and Checksize converts it to bytes: a value of 2048
            // allows files up to 2,097,152 bytes.
            long maxSize = Convert.ToInt64(WebUtility.VideoAdsSize);
            if (Checksize(maxSize, this.FileUpload1.FileContent.Length))
            {
                // GetExtension keeps the leading dot. The lowercased extension must equal an entry
                // exactly, dot included.
                string ext = Path.GetExtension(this.FileUpload1.FileName);
                bool isValidExt = false;
                for (int i = 0; i < WebUtility.VideoAdsExt.Length; i++)
                {
                    if (WebUtility.VideoAdsExt[i] == ext.ToLower())
                    {
                        isValidExt = true;
                        break;
                    }
                    if (extList == string.Empty)
                    {
                        extList += WebUtility.VideoAdsExt[i];
                    }
                    else
                    {
                        extList = extList + "," + WebUtility.VideoAdsExt[i];
                    }
                }
                if (isValidExt)
                {
                    try
                    {
                        // The original base name plus the current tick count, then the extension,
                        // so uploads of the same file at different moments get different names.
                        string fileName = GetFileName(this.FileUpload1.FileName, ext) + ext;
                        string datePath = GetFilePath(rootPath);
                        // The disk path joins with a backslash and the public path with a slash.
                        // If GetFilePath returned empty, the file goes directly under the root
                        // folder.
                        string savePath = rootPath + datePath + "\\" + fileName;
                        this.FileUpload1.SaveAs(savePath);
                        string visitPath = WebUtility.VideoAdsVisitPath;
                        // Set only after SaveAs succeeds, so a failed save leaves the earlier
                        // location in place.
                        UploadedFileLocation = visitPath + datePath + "/" + fileName;
                    }
                    catch
                    {
                        errorMessage = "请选择有效的上传文件！";
                    }
                }
                else
                {
                    errorMessage = "上传文件的扩展名必须在（" + extList + "）中！";
                }
            }
            else
            {
                errorMessage = "你上传的文件总大小超出了最大限制（" + maxSize.ToString() + "KB）！";
            }
        }
        return errorMessage;
    }

    /// <summary>
    /// 检查文件大小
    /// </summary>
    /// <param name="iMaxFileSize">最大大小（KB）</param>
    /// <param name="iFileSize">文件大小（字节）</param>
    /// <returns></returns>
    public bool Checksize(long iMaxFileSize, long iFileSize)
    {
        // The limit is inclusive: a file of exactly iMaxFileSize * 1024 bytes passes.
        if (iFileSize > iMaxFileSize * 1024L)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 生成文件名（原文件名加时间戳）
    /// </summary>
    public string GetFileName(string fileName, string extName)
    {
        string newName = "";
        // Cuts extName's length from the end, so "intro.flv" with ".flv" leaves "intro".
        string baseName = fileName.Substring(0, fileName.Length - extName.Length);
        newName = baseName + DateTime.Now.Ticks.ToString();
        return newName;
    }

    /// <summary>
    /// 获取按日期命名的目录，不存在则创建
    /// </summary>
    public string GetFilePath(string strRootPath)
    {
        string datePath = "";
        try
        {
            // Parts are not zero-padded, so a single-digit month or day gives a one-character
            // segment. Any failure yields an empty path instead of an exception.
            datePath = DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString();
            if (!Directory.Exists(strRootPath + datePath))
            {
                Directory.CreateDirectory(strRootPath + datePath);
            }
        }
        catch
        {
            datePath = "";
        }
        return datePath;
    }

    #endregion
}
