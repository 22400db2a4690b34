public partial class StudentCenter_BBS_JumpToBBS
{
    protected global::System.Web.UI.WebControls.Content Content1;
}
