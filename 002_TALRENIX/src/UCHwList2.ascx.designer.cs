public partial class TeacherCenter_OfflineHw_UCHwList2
{
    protected global::System.Web.UI.WebControls.GridView GridViewList;
    protected global::Ascx_PageSet PageSet1;
}
