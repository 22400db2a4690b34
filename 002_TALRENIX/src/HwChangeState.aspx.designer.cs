public partial class TeacherCenter_OfflineHw_HwChangeState
{
    protected global::TeacherCenter_OfflineHw_Controls_ChangeState ChangeState1;
    protected global::System.Web.UI.WebControls.RadioButtonList rblState;
}
