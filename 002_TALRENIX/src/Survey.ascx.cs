/*
 * User control that, on first load, binds gwSurvery to the current student's results for the
 * survey named by the id query value. It reads them through one SurveyLogicV2 instance that is
 * shared by all requests.
 */
using System;
using TALRENIX.LMS.BusinessLogic.Survey;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.User;

public partial class StudentCenter_Survey_Survey : System.Web.UI.UserControl
{
    private static readonly SurveyLogicV2 BLL = new SurveyLogicV2();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Convert.ToInt32 turns a missing id into 0 and throws on non-numeric text.
            gwSurvery.DataSource = BLL.GetStudentSurveryResult(WebSession.StudentSchoolInfomation.StudentCode, Convert.ToInt32(Request.QueryString["id"]));
            gwSurvery.DataBind();
        }
    }

    protected void gwSurvery_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }
}
