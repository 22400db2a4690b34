/*
 * Handles the add, rename and delete buttons for directories under the administrator's role
 * resource root. Each click handler creates a DirectoryManageLogic on first use from the role
 * resource path, the admin's role code and the resource URL. It then performs one operation and
 * shows a message before redirecting to the current URL, which reloads the page and its directory
 * drop-down. Because page instances live for one request, the logic object is built anew on every
 * postback.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.UpLoadResourceManage;
using ICSharpCode.SharpZipLib.Zip;


/// <summary>
///建立文件夹，文件夹改名，及删除
/// </summary>
public class Admin_ResourceManage_DirManage : System.Web.UI.Page
{
    protected Content PageContent;
    protected Admin_ResourceManage_Controls_DropDownControl DropDownControl1;
    protected TextBox txt_DirectoryName;
    protected Button btn_Add;
    protected Button btn_Edit;
    protected Button btn_Delete;

    public string UserRole
    {
        get
        {
            return WebSession.Administrator.MapRole.RoleCode;
        }
    }
    /// <summary>
    /// Starts null on every request and is filled by whichever click handler runs.
    /// </summary>
    private DirectoryManageLogic DirectoryManage = null;
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// 建立子目录，重新刷新页面
    /// </summary>
    protected void btn_Add_Click(object sender, EventArgs e)
    {
        // Every space is removed, not just the ends: " my dir " becomes "mydir". A name that is
        // empty after this returns silently, with no message.
        string DirectoryName = this.txt_DirectoryName.Text.Replace(" ", "");
        if (string.IsNullOrEmpty(DirectoryName))
        {
            return;
        }
        if (DirectoryManage == null)
        {
            DirectoryManage = new DirectoryManageLogic(WebUtility.RoleResourcePath, WebSession.Administrator.MapRole.RoleCode, WebUtility.RoleResourceUrl);
        }
        // With an empty relative path the new directory is always created directly under the role
        // root, whatever is selected in the drop-down.
        string Reltivepath = "";
        DirectoryManage.AddDirectory(Reltivepath, DirectoryName);
        JsUtility.MessageBoxAndRedirect("操作成功", this.Page.Request.Url.ToString(), this.Page);
    }
    /// <summary>
    /// 编辑目录，改名
    /// </summary>
    protected void btn_Edit_Click(object sender, EventArgs e)
    {
        string Reltivepath = this.DropDownControl1.SelectedRelativePath;
        // Unlike add, the new name is used exactly as typed, with no space removal or empty check.
        string DescDirectoryName = this.txt_DirectoryName.Text;
        if (DirectoryManage == null)
        {
            DirectoryManage = new DirectoryManageLogic(WebUtility.RoleResourcePath, WebSession.Administrator.MapRole.RoleCode, WebUtility.RoleResourceUrl);
        }
        DirectoryManage.ModifyDirectory(Reltivepath, DescDirectoryName);
        JsUtility.MessageBoxAndRedirect("操作成功", this.Page.Request.Url.ToString(), this.Page);
    }

    /// <summary>
    /// 删除目录
    /// </summary>
    protected void btn_Delete_Click(object sender, EventArgs e)
    {
        // The target is the path currently selected in DropDownControl1.
        string Reltivepath = this.DropDownControl1.SelectedRelativePath;
        if (DirectoryManage == null)
        {
            DirectoryManage = new DirectoryManageLogic(WebUtility.RoleResourcePath, WebSession.Administrator.MapRole.RoleCode, WebUtility.RoleResourceUrl);
        }
        DirectoryManage.DeleteDirectory(Reltivepath);
        JsUtility.MessageBoxAndRedirect("操作成功", this.Page.Request.Url.ToString(), this.Page);
    }
}
