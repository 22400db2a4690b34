/*
 * On the first load, the ReportPath query value is passed to LoadReport. The report server URL is
 * read once from app settings into a static field.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class TeacherCenter_LMSReports_Admin_Reportbanner : System.Web.UI.Page
{
    /// <summary>
    /// This field is set once per application domain. A missing ReportServerUrl setting makes
    /// ToString throw, and the type then fails to initialize.
    /// </summary>
    private static string reportServerUrl = ConfigurationManager.AppSettings["ReportServerUrl"].ToString();
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            object reportPath = Request.QueryString["ReportPath"];
            if (reportPath != null)
            {
                LoadReport(reportPath.ToString());
            }
        }
    }
    protected void LoadReport(string reportPath)
    {
    }
    protected void ReportViewer1_PreRender(object sender, EventArgs e)
    {
    }
}
