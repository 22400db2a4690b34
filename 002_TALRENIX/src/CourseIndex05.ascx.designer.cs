public partial class TeacherCenter_Controls_CourseIndex05
{
    protected global::System.Web.UI.WebControls.DropDownList UniversityCode;
    protected global::System.Web.UI.WebControls.DropDownList ddlCourse;
    protected global::System.Web.UI.WebControls.Button btnLoadCourse;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::TeacherCenter_OnLineJob_Controls_ExerciseInfoEdit TeacherExercise1;
    protected global::System.Web.UI.WebControls.LinkButton lbtnOfflineJob;
    protected global::System.Web.UI.WebControls.LinkButton lbtnOnlineJob;
    protected global::System.Web.UI.WebControls.LinkButton lbtnCourseWare;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl idul;
    protected global::System.Web.UI.WebControls.MultiView MultiView1;
}
