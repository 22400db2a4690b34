/*
 * Shows the logged-in student's textbook list by querying the data access layer with the session's
 * student code and binding the result to the gwBook grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess.Oracle.User;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.BusinessLogic.StudentQuery;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.DataAccess.Oracle.StudentQuery;

public partial class StudentCenter_TeachingQuery_StudentTextBookInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Loads only on first request; postbacks keep the grid from view state.
        if(!IsPostBack)
        {
            databind();
        }
    }
    /// <summary>
    /// 本人教材信息
    /// </summary>
    protected void databind()
    {
        StudentQueryDataAccess das = new StudentQueryDataAccess();
        // Expects a logged-in student in the session, because the student code comes from it.
        DataTable dtb = das.GetTextBookinfoByStudent(WebSession.StudentSchoolInfomation.StudentCode);
        gwBook.DataSource = dtb;
        gwBook.DataBind();
    }
}
