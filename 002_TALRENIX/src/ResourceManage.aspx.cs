/*
 * Resource management page that declares its content placeholder and a resource list control. Its
 * empty Page_Load adds no behaviour beyond the markup and those declared controls.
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
using System.Data.SqlClient;

/// <summary>
/// 资源管理
/// </summary>
public class Admin_ResourceManage_ResourceManage : System.Web.UI.Page
{
    protected Content PageContent;
    protected Admin_ResourceManage_Controls_ResourceListControl ResourceListControl1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
