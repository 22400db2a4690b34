/*
 * The page load handler is empty, so the top frame renders from its markup alone.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Open.Security.Provider;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_E_Learning_Hub_TopFrame : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
