/*
 * Code-behind for the chat booking page; its load handler is empty, so the page shows only what
 * its markup and controls render, with no server-side data binding here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Chat;
using TALRENIX.LMS.BusinessEntities.User;
using System.Data.SqlClient;

public partial class TeacherCenter_Chat_ChatBooking : System.Web.UI.Page
{
    #region 页面加载

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    #endregion
}
