public partial class TeacherCenter_OfflineHw_HwList
{
    protected global::System.Web.UI.WebControls.Content Content1;
    protected global::TeacherCenter_OfflineHw_UCHwList2 UCHwList21;
}
