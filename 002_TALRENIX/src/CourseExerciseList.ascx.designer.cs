public partial class TeacherCenter_OnLineJob_Controls_CourseExerciseList
{
    protected global::System.Web.UI.WebControls.GridView GridViewList;
    protected global::System.Web.UI.WebControls.Label LabNo;
    protected global::System.Web.UI.WebControls.Label LabExerciseName;
    protected global::System.Web.UI.WebControls.HyperLink lbtn_ExerciseTestpaperList;
    protected global::System.Web.UI.WebControls.LinkButton btn_State;
    protected global::System.Web.UI.WebControls.HyperLink lbtn_View;
    protected global::System.Web.UI.WebControls.HyperLink lbtn_HomeWork;
    protected global::System.Web.UI.WebControls.HyperLink lbtn_Edit;
    protected global::System.Web.UI.WebControls.HyperLink lbtn_Delete;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl option;
    protected global::System.Web.UI.WebControls.HyperLink btn_Add;
}
