using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class StudentCenter_WebsiteMessage_StudentWebsiteMessageList : System.Web.UI.Page
{

    #region --页面载入--
    /// <summary>
    /// Empty handler: loading this page runs no code-behind logic of its own.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      
    }
    #endregion
}
