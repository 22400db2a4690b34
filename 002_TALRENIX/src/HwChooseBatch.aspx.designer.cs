public partial class TeacherCenter_OfflineJob_HwChooseBatch
{
    protected global::TeacherCenter_OfflineJob_Controls_BatchChoosed BatchChoosed1;
    protected global::System.Web.UI.WebControls.Literal LiteralExerciseName;
    protected global::TeacherCenter_OfflineJob_Controls_BatchListAll BatchListAll1;
}
