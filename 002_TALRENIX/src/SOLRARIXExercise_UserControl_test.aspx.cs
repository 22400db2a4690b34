/*
 * On each load, stores two FCKeditor paths in session, each built by appending an appSettings
 * value to the file-server domain or to the upload path from WebUtility.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;

public partial class SOLRARIXExercise_UserControl_test : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["FCKeditor:UserFilesPath"] = WebUtility.FileServerDomain + ConfigurationSettings.AppSettings["FCKeditor:UserFilesPath"];
        Session["FCKeditor:UserFilesPhysicsPath"] = WebUtility.FileUploadPath + ConfigurationSettings.AppSettings["FCKeditor:UserFilesPhysicsPath"];
    }
}
