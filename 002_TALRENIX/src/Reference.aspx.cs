/*
 * Declares only the content placeholder and the resource list control for the file-reference page,
 * with no code of its own.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
/// <summary>
/// 引用文件
/// </summary>
public class Admin_ResourceManage_Reference : System.Web.UI.Page
{
    protected Content PageContent;
    protected Admin_ResourceManage_Controls_ResourceListControl ResourceListControl1;
}
