public partial class StudentCenter_p_learning_Control_IndexQuery
{
    protected global::System.Web.UI.WebControls.HyperLink HyperLink2;
}
