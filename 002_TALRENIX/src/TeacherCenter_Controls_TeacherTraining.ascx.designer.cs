public partial class TeacherCenter_Controls_TeacherTraining
{
    protected global::System.Web.UI.WebControls.Button btnTrain;
}
