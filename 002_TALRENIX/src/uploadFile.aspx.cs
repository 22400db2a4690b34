/*
 * Handles attachment uploads in a dialog. Page_Load reads the UploadPath query value and the
 * upload settings, and the custom validator checks file extension and size. The button saves the
 * file in a dated folder below the configured physical root. The web path and the original file
 * name go back to the client through a hidden box that the startup script hands to InitControl,
 * and the success panel replaces the form.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;

public class OpenTestPaper_Dialog_UploadFile : System.Web.UI.Page
{
    private string _uploadPath;
    private string _uploadUrlPath;
    private string _uploadPhysicsPath;

    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.TextBox txt_ReturnValue;
    protected System.Web.UI.WebControls.Panel pnl_Upload;
    protected System.Web.UI.WebControls.FileUpload txt_UploadFile;
    protected System.Web.UI.WebControls.Button btn_Upload;
    protected System.Web.UI.WebControls.RequiredFieldValidator vld_FileNotNull;
    protected System.Web.UI.WebControls.CustomValidator vld_FileVlidate;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected System.Web.UI.WebControls.Label lbl_FileSizeAlert;
    protected System.Web.UI.WebControls.Panel pnl_UploadSuccess;
    protected System.Web.UI.WebControls.Label lbl_UploadSuccess;
    protected System.Web.UI.WebControls.ImageButton btn_Sure;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["UploadPath"] != null)
        {
            _uploadPath = Request.QueryString["UploadPath"];
        }
        _uploadUrlPath = OpenTestPaper.Configuration.Upload.UploadUrlPath;
        _uploadPhysicsPath = OpenTestPaper.Configuration.Upload.UploadPhysicsPath;
        // UploadAllowedSize is divided by 1024 to give the limit shown in M.
        lbl_FileSizeAlert.Text = string.Format("（上传附件大小最大为{0}M）", OpenTestPaper.Configuration.Upload.UploadAllowedSize / 1024);
    }

    /// <summary>
    /// LoadComplete runs after the click handler, so the hidden box already holds any upload result
    /// when the script is registered.
    /// </summary>
    protected void Page_LoadComplete(object sender, EventArgs e)
    {
        txt_ReturnValue.Attributes["style"] = "display:none";
        InitClientScript();
    }

    #region 初始化客户端

    private void InitClientScript()
    {
        string script = string.Format("<script language='Jscript'>InitControl(document.all.{0});</script>", txt_ReturnValue.ClientID);
        Page.RegisterStartupScript("startUp", script);
    }

    #endregion


    protected void btn_Upload_Click(object sender, EventArgs e)
    {
        // IsValid includes the custom validator, so a rejected file skips the save and only the
        // validator message appears.
        if (Page.IsValid)
        {
            try
            {
                if (_uploadUrlPath == null || _uploadUrlPath == "")
                {
                    throw new ArgumentNullException("未知上传路径！");
                }

                OpenTestPaper.Upload upload = new OpenTestPaper.Upload();
                string fileName = upload.GetUploadSaveAsFileName(txt_UploadFile.FileName, "");
                // The folder is year_month_day_UploadPath, and each underscore, including any
                // inside UploadPath, becomes a folder separator. UploadPath "hw_a" gives
                // year/month/day/hw/a in the web path and year\month\day\hw\a on disk. Month and
                // day are not zero-padded.
                _uploadPath = string.Format("{0}_{1}_{2}_{3}", DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), DateTime.Now.Day.ToString(), _uploadPath);
                string webFilePath = _uploadPath.Replace("_", "/") + fileName;
                
                // Joins the web path to UploadUrlPath with exactly one slash between them.
                webFilePath = _uploadUrlPath.EndsWith("/") ? _uploadUrlPath + webFilePath : _uploadUrlPath + "/" + webFilePath;

                string filePhysicsPath = _uploadPath.Replace("_", "\\");
                filePhysicsPath = _uploadPhysicsPath.EndsWith("\\") ? _uploadPhysicsPath + filePhysicsPath : _uploadPhysicsPath + "\\" + filePhysicsPath;
                // The final file path is normalized and must lie below the physical root. This
                // refuses any ".." parts from UploadPath or the file name that climb out, before a
                // folder is created or the file is saved.
                if (!IsInsideFolder(_uploadPhysicsPath, filePhysicsPath + fileName.Replace("/", "\\")))
                {
                    throw new ArgumentException("上传路径无效！");
                }
                if (!Directory.Exists(filePhysicsPath))
                {
                    Directory.CreateDirectory(filePhysicsPath);
                }
                txt_UploadFile.SaveAs(filePhysicsPath + fileName.Replace("/", "\\"));
                
                // The value is the web path and the original client file name, separated by '|'.
                txt_ReturnValue.Text = webFilePath + "|" + txt_UploadFile.FileName ;
                showSuccess();
            }
            catch (Exception ex)
            {
                // Any failure, including a missing upload URL path, shows its message and leaves
                // the upload form in place.
                lbl_ErrorMessage.Text = ex.Message;
            }
        }
    }

    protected void vld_FileVlidate_ServerValidate(object source, ServerValidateEventArgs args)
    {
        OpenTestPaper.Upload upload = new OpenTestPaper.Upload();
        string fileName = txt_UploadFile.FileName;
        // Both checks run and IsValid stays true when both pass; if both fail, the size message
        // replaces the extension message because it is set last.
        if (!upload.FileExtensionAllowed(fileName))
        {
            vld_FileVlidate.ErrorMessage = OpenTestPaper.Configuration.Upload.UploadExtensionsErrorMessage;
            args.IsValid = false;
        }
        if (!upload.FileSizeAllowed(txt_UploadFile.FileBytes.Length))
        {
            vld_FileVlidate.ErrorMessage = OpenTestPaper.Configuration.Upload.UploadSizeErrorMessage;
            args.IsValid = false;
        }
    }

    private static bool IsInsideFolder(string basePath, string path)
    {
        string root = Path.GetFullPath(basePath.EndsWith("\\") ? basePath : basePath + "\\");
        string full = Path.GetFullPath(path);
        return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Hides the upload form and shows the success panel in its place.
    /// </summary>
    private void showSuccess()
    {
        pnl_Upload.Visible = false;
        pnl_UploadSuccess.Visible = true;
    }
}
