/*
 * Binds UserControl1 in List view mode to a new plain object on every load, including postbacks;
 * the page has no other logic.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;

public partial class Admin_Site_Environment_Default : BasePage {
#region Protected member variables
#endregion

#region Interface methods
#endregion

#region Event Handlers

    protected void Page_Load(object sender, EventArgs e) {
        UserControl1.BindFromData(new object (), TALRENIX.LMS.Controls.Public.ViewMode.List);
    }
#endregion

}
