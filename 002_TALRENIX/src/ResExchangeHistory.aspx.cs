/*
 * Shows the exchange history of one resource: on the first request it passes ResourceID from the
 * query string to ResExchangeList1, rebinds it and shows the resource name above.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.ExResource;
using TALRENIX.LMS.BusinessLogic.ExResource;

public class Admin_ExResource_ResExchangeHistory : System.Web.UI.Page
{
    protected Content Content1;
    protected Label lblResourceName;
    protected Admin_ExResource_Controls_ResExchangeList ResExchangeList1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Without a ResourceID the list gets 0 and is neither refreshed nor titled.
            if (Request.QueryString["ResourceID"] == null)
            {
                ResExchangeList1.ResourceID = 0;
            }
            else
            {
                ResExchangeList1.ResourceID = Convert.ToInt32(Request.QueryString["ResourceID"]);
                // Refresh follows the assignment because the list's QueryData reads ResourceID
                // during the rebind.
                this.ResExchangeList1.Refresh();

                //绑定课件名称
                Ex_e_ResourceLogic resLogic = new Ex_e_ResourceLogic();
                Ex_e_Resource resource = resLogic.GetById(Convert.ToInt32(Request.QueryString["ResourceID"]));
                lblResourceName.Text = resource.ResourceName;
            }
        }
    }
}
