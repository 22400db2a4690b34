/*
 * Opens the resource editor, handing ResourceInfo1 the ResourceID from the query string on the
 * first request, or 0 when it is absent.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class Admin_ExResource_ResourceEditor : System.Web.UI.Page
{
    protected Content Content1;
    protected Admin_ExResource_Controls_ResourceInfo ResourceInfo1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // 0 makes ResourceInfo1 treat the form as a new resource.
            if (Request.QueryString["ResourceID"] == null)
            {
                ResourceInfo1.ResourceID = 0;
            }
            else
            {
                ResourceInfo1.ResourceID = Convert.ToInt32(Request.QueryString["ResourceID"]);
            }
        }
    }
}
