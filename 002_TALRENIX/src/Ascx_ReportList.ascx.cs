/*
 * Supplies the data for a report list filtered by role: before each select, the first query
 * parameter is set to the logged-in teacher's role code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 身份过滤报表
/// </summary>
public partial class LMSReports_Ascx_ReportList : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void ObjectDataSource2_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        e.InputParameters[0] =WebSession.Teacher.UserRoleCode.ToString();
    }
}
