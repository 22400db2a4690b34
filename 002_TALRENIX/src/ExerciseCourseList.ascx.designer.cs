public partial class TeacherCenter_OnLineJob_Controls_ExerciseCourseList
{
    protected global::System.Web.UI.WebControls.GridView GridViewList;
    protected global::System.Web.UI.WebControls.GridView GridViewListOthers;
}
