public partial class TeacherCenter_TeacherInfoEdit
{
    protected global::System.Web.UI.WebControls.FormView FormView1;
}
