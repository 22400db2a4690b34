/*
 * Page code-behind for exercise analysis that reads ExerciseId from the query string on each
 * request. It declares a FormView, an ObjectDataSource, several labels and three link buttons,
 * whose click handlers have empty bodies.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ReportForms_ExerciseAnalyse : System.Web.UI.Page
{
    /// <summary>
    /// Kept only for the current request and not stored in ViewState, so Page_Load sets it again
    /// from the query string each time; it stays null when the parameter is absent.
    /// </summary>
    private string ExerciseId;
    protected Content Content1;
    protected ObjectDataSource ObjectDataSource1;
    protected FormView FormView1;
    protected Label ExerciseNameLabel;
    protected Label CourseIDLabel;
    protected Label ExerciseDescLabel;
    protected Label CreateTimeLabel;
    protected Label PassScoreLabel;
    protected Label PaperLimitingTimeLabel;
    protected Label Label1;
    protected Label StateLabel;
    protected LinkButton lbtnGeneralAnalyse;
    protected LinkButton lbtnGradeList;
    protected LinkButton lbtnGradeDivideStat;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["ExerciseId"] != null)
        {
            ExerciseId = Request.QueryString["ExerciseId"];
        }
        if (!IsPostBack)
        {

        }
    }
    protected void lbtnGeneralAnalyse_Click(object sender, EventArgs e)
    { 
    }
    protected void lbtnGradeList_Click(object sender, EventArgs e)
    {
        
    }
    protected void lbtnGradeDivideStat_Click(object sender, EventArgs e)
    {

    }
}
