/*
 * Search page for courseware. The parameters gathered by CwSearchCond1 are handed to
 * CoursewareList1 on the first load and again on each search click.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.WebBase;

public partial class Admin_CoursewareManager_Search_CoursewareSearch : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            CoursewareList1.Params = CwSearchCond1.Params;
        }
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        CoursewareList1.Params = CwSearchCond1.Params;
    }

    private void GridViewDisplay()
    {
    }

    /// <summary>
    /// Builds an SQL condition fragment that starts with " and " for each non-empty field, with
    /// single quotes doubled; the name O'Neil becomes CoursewareName like '%O''Neil%'. With no
    /// field set, it returns an empty string.
    /// </summary>
    private string getCriteria()
    {
        StringBuilder sbCriteria = new StringBuilder();

        if (!string.IsNullOrEmpty(CwSearchCond1.CoursewareName))
        {
            sbCriteria.Append(string.Format(" and CoursewareName like '%{0}%'", CwSearchCond1.CoursewareName.Replace("'", "''")));
        }
        if (!string.IsNullOrEmpty(CwSearchCond1.University))
        {
            sbCriteria.Append(string.Format(" and UniversityCode ='{0}'", CwSearchCond1.University.Replace("'", "''")));
        }
        if (!string.IsNullOrEmpty(CwSearchCond1.CoursewareFormat))
        {
            sbCriteria.Append(string.Format(" and FormatCode = '{0}'", CwSearchCond1.CoursewareFormat.Replace("'", "''")));
        }
        if (!string.IsNullOrEmpty(CwSearchCond1.CoursewareType))
        {
            sbCriteria.Append(string.Format(" and TypeCode = '{0}'", CwSearchCond1.CoursewareType.Replace("'", "''")));
        }
        return sbCriteria.ToString();
    }


}
