public partial class TeacherCenter_StudentExam_StudentExamInfo
{
    protected global::System.Web.UI.WebControls.Label lblBatchID;
    protected global::System.Web.UI.WebControls.Label lblTeacherID;
    protected global::System.Web.UI.WebControls.Button btnQuery;
    protected global::System.Web.UI.WebControls.DropDownList CourseID;
    protected global::System.Web.UI.WebControls.GridView gwExamPlan;
}
