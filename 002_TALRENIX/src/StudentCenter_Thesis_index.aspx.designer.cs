public partial class StudentCenter_Thesis_index
{
    protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton4;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton5;
    protected global::System.Web.UI.WebControls.MultiView MultiView1;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
}
