public partial class StudentCenter_Controls_TeacherTraining
{
    protected global::System.Web.UI.WebControls.Button btnTrain;
}
