public partial class TeacherCenter_OfflineJob_HwCourseChoose
{
    protected global::System.Web.UI.WebControls.Content Content1;
    protected global::System.Web.UI.WebControls.Literal LiteralOfflineJobName;
    protected global::TeacherCenter_OfflineJob_Controls_CourseListAll CourseListAll1;
    protected global::System.Web.UI.WebControls.Button btn_Add;
    protected global::System.Web.UI.WebControls.Button btn_Del;
    protected global::TeacherCenter_OfflineJob_Controls_HwCourseList HwCourseList1;
    protected global::System.Web.UI.WebControls.LinkButton btn_Back;
}
