/*
 * Streams the file of an export task to the administrator who owns it. The task row is looked up
 * by the "id" query value, and its Appman field is compared, ignoring case, with the current
 * login. On a match, the full path is built from the upload root, a configured folder and the
 * stored relative path, and the file is sent. Any other user gets an exception.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.StaDataExport;

public partial class Admin_StaDataExport_Download : TALRENIX.LMS.WebBase.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        int taskID = Convert.ToInt32(Request.QueryString["id"]);

        

        DataExportLogic logic = new DataExportLogic();
        DataTable dt = logic.SearchJobTaskByID(taskID);

        // Only the first row is read. An id with no task leaves the table empty, and the indexer
        // throws.
        string path = dt.Rows[0]["FilePath"].ToString();
        string username = dt.Rows[0]["Appman"].ToString();
        if (username.Equals(LoginName,StringComparison.InvariantCultureIgnoreCase))
        {
            string FileUploadMessageCenter = System.Configuration.ConfigurationManager.AppSettings["JobTaskFileUploadPath"];
            path = string.Format("{0}\\{1}\\{2}", WebUtility.FileUploadPath, FileUploadMessageCenter,path);   
            FileDownLoadUtility.DownFile(path);
        }
        else
        
        {
            throw new Exception("您没有下载此任务的权限！");
        }

 
    }
    #region "属性"
    /// <summary>
    /// 获取当前登录的用户
    /// </summary>
    private string LoginName
    {
        get
        {
            return WebSession.Administrator.LoginName;
        }
    }

    #endregion
    /// <summary>
    /// Declares "id" as a natural Int32.
    /// </summary>
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[]{
                RequestParameter.CreateRangeRequestParameter("id", RequestParameter.NaturalInt32RangeVerify)
            };
        }
    }
}
