public partial class StudentCenter_p_learning_play
{
    protected global::System.Web.UI.WebControls.Literal Literal1;
}
