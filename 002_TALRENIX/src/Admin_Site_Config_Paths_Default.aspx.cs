/*
 * Admin landing page for path configuration entries. On every load it binds the path user control
 * in Manage mode, which builds the searchable paged list; that binding does not read its model, so
 * a plain new object is passed.
 */
#region using System; 

using System;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;
#endregion using System;

/// <summary>
/// Admin_Site_Config_Paths_Default 的摘要说明
/// </summary>
public partial class Admin_Site_Config_Paths_Default : TALRENIX.LMS.WebBase.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        UserControl1.BindFromData(new object(), TALRENIX.LMS.Controls.Public.ViewMode.Manage);
    }
}
