/*
 * Declares ResourceType and ResourceCode as the page's default request parameters, then sets the
 * R1_Inquirys1 control to return to the exact URL that was requested and to redirect through its
 * interface setting.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;

public partial class Admin_Inquiry_Resources_Rx_Inquirys : BasePage
{
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[] { 
                RequestParameter.CreateDefaultRequestParameter("ResourceType"), 
                RequestParameter.CreateDefaultRequestParameter("ResourceCode")
                };
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // RawUrl keeps the query string, so returning restores the same ResourceType and
        // ResourceCode.
        R1_Inquirys1.ReturnUrl = Request.RawUrl;
        R1_Inquirys1.IsUseInterFaceRedirect = true;
    }
}
