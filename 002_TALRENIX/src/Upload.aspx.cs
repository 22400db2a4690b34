/*
 * Uploads up to five files into a resource directory chosen the same way the resource list chooses
 * one: the role's own directory or another role's folder, picked by radio button. Page_Load sets
 * one extension pattern on all five validators. Once the page is valid, the button click hands all
 * five posted files and the checkbox state to ResourceManageLogic.UpLoadResources.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.UpLoadResourceManage;
using TALRENIX.LMS.WebBase;

public partial class Admin_ResourceManage_Upload : System.Web.UI.Page
{
    /// <summary>
    /// Anchored and case-sensitive: the name must end in one of the listed extensions, so "a.png"
    /// matches but "a.PNG" and "a.png.bak" do not.
    /// </summary>
    private string RegularValidation = @"^.*\.(?:png|bmp|gif|jpg|jpeg|jpe|swf|tif|tiff|doc|xls|xlsx|xlsm|ppt|pptx|pptm|rar|zip|txt|css)$";

    protected void Page_Load(object sender, EventArgs e)
    {
        rev_FileName1.ValidationExpression = RegularValidation;
        rev_FileName2.ValidationExpression = RegularValidation;
        rev_FileName3.ValidationExpression = RegularValidation;
        rev_FileName4.ValidationExpression = RegularValidation;
        rev_FileName5.ValidationExpression = RegularValidation;
    }

    protected void btn_UpLoad_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            HttpPostedFile[] postedFiles = new HttpPostedFile[] { ful_File1.PostedFile,ful_File2.PostedFile,ful_File3.PostedFile,ful_File4.PostedFile,ful_File5.PostedFile };
            ResourceManageLogic rml = null;
            if (rbtMy.Checked)
            {
                rml = new ResourceManageLogic(new DirectoryManageLogic(WebUtility.RoleResourcePath, WebSession.Administrator.MapRole.RoleCode, WebUtility.RoleResourceUrl), DropDownControl1.SelectedRelativePath);
            }
            else
            {
                // Same "/R/P" split as in the resource list: three parts give role code R and path
                // P, otherwise the administrator's own role and an empty path.
                string[] paths = InheritDropDownControl1.SelectedValue.Split('/');
                string userRoleCode = paths.Length == 3 ? paths[1] : WebSession.Administrator.MapRole.RoleCode;
                string relativePath = paths.Length == 3 ? paths[2] : "";
                rml = new ResourceManageLogic(new DirectoryManageLogic(WebUtility.RoleResourcePath, userRoleCode, WebUtility.RoleResourceUrl), relativePath);
            }
            rml.UpLoadResources(postedFiles, cbIsCoerce.Checked);
            JsUtility.MessageBox("上传完成", this.Page);
        }
    }
    /// <summary>
    /// Unlike the resource list, switching source here only toggles which drop-down and validator
    /// are enabled, without reloading anything.
    /// </summary>
    protected void rbtMy_CheckedChanged(object sender, EventArgs e)
    {
        DropDownControl1.Enable = true;
        InheritDropDownControl1.Enable = false;
    }
    protected void rbtInherit_CheckedChanged(object sender, EventArgs e)
    {
        InheritDropDownControl1.Enable = true;
        DropDownControl1.Enable = false;
    }
}
