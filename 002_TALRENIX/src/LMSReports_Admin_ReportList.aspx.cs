/*
 * This page class has empty Page_Load and rootHeadRepeater_ItemCreated handlers, so neither adds
 * any server-side behaviour.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TALRENIX.LMS.BusinessEntities.LMSReports;
using TALRENIX.LMS.BusinessLogic.LMSReports;

public partial class LMSReports_Admin_ReportList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void rootHeadRepeater_ItemCreated(object sender, RepeaterItemEventArgs e)
    {

    }
}
