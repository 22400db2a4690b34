/*
 * Binds the page's user control in inline list mode on every request, postback included, passing a
 * fresh object as its model, so the list is rebuilt each time.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Oracle.DataAccess.Client;
using TALRENIX.LMS.BusinessLogic.Site;
using System.ComponentModel.DataAnnotations;
using TALRENIX.LMS.WebBase;

using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.Controls.Public;

public partial class Admin_Site_Config_Controltype_policy_Default : BasePage
{

    protected void Page_Load(object sender, EventArgs e)
    {
        UserControl1.BindFromData(new object(), ViewMode.ListInLine);
    }
}
