public partial class StudentCenter_p_learning_Control_ToolBar
{
    protected global::System.Web.UI.WebControls.HyperLink hlDigitalLibrary;
}
