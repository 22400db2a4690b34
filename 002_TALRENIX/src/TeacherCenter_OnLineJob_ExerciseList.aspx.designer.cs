public partial class TeacherCenter_OnLineJob_ExerciseList
{
    protected global::System.Web.UI.WebControls.GridView GridViewList;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.DropDownList ddl_University;
    protected global::System.Web.UI.WebControls.DropDownList ddl_CourseName;
    protected global::System.Web.UI.WebControls.HyperLink btn_Add;
    protected global::System.Web.UI.WebControls.DropDownList ddl_PaperMode;
    protected global::System.Web.UI.WebControls.DropDownList ddl_ExerciseType;
}
