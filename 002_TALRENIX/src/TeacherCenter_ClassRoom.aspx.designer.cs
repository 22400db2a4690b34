public partial class TeacherCenter_ClassRoom
{
    protected global::System.Web.UI.WebControls.PlaceHolder Area;
}
