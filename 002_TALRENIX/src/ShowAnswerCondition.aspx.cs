/*
 * On the first request, loads the exercise named by the ExerciseID query string and puts its
 * web-page answer-condition text into ltrShowAnswer.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise;

public partial class Student_ShowAnswerCondition : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing or non-GUID ExerciseID makes the Guid constructor throw.
            Guid exerciseID = new Guid(Request.QueryString["ExerciseID"]);
            ExerciseLogic el = new ExerciseLogic();
            Exercise exercise = el.GetExerciseById(exerciseID);

            ltrShowAnswer.Text = exercise.ShowAnswerConditionContentInWebPage;
        }
    }
}
