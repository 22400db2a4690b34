public partial class TeacherCenter_Exercise_CourseStat
{
    protected global::System.Web.UI.WebControls.GridView GridViewExercise;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversity;
    protected global::System.Web.UI.WebControls.TextBox txtBeginDate;
    protected global::System.Web.UI.WebControls.TextBox txtEndDate;
    protected global::System.Web.UI.WebControls.DropDownList ddlCourse;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
    protected global::System.Web.UI.WebControls.DropDownList ddlPaperBuildMode;
    protected global::System.Web.UI.WebControls.GridView gw_Export;
}
