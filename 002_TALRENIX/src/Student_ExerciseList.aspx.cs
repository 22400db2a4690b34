/*
 * Page code-behind that declares a Content field and a student exercise list user control; it has
 * no event handlers.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Student_ExerciseList : System.Web.UI.Page
{
    protected Content Content1;
    protected SOLRARIXExercise_Student_StudentExercistList StudentExercistList1;
}
