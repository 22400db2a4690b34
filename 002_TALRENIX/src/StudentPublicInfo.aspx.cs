/*
 * On first load, lists public information entries for the session user's university code in
 * gvRepeaterCenter, and exposes the teaching file server domain to the markup.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.DataAccess.Oracle.StudentQuery;
using TALRENIX.LMS.WebBase;


using TALRENIX.LMS.BusinessLogic.StudentQuery;

public partial class StudentCenter_TeachingQuery_StudentPublicInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            databind();
        }
    }
    /// <summary>
    /// Reads straight from the data access class, keyed by the university code rather than the
    /// student code.
    /// </summary>
    protected void databind()
    {
        StudentQueryDataAccess student = new StudentQueryDataAccess();
        DataTable dt = student.GetstudentPulicInfo(WebSession.StudentSchoolInfomation.UniversityCode);
        gvRepeaterCenter.DataSource = dt;
        gvRepeaterCenter.DataBind();
    }
    /// <summary>
    /// Protected so the page's markup can reach it; returns the configured teaching file server
    /// domain.
    /// </summary>
    protected string getFileserverPath()
    {
        return WebUtility.TeachingFileServerDomain;
    }
}
