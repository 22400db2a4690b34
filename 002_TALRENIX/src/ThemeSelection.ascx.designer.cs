public partial class StudentCenter_Thesis_ThemeSelection
{
    protected global::System.Web.UI.WebControls.Label lblPrompt;
    protected global::System.Web.UI.WebControls.Label lblRealname;
    protected global::System.Web.UI.WebControls.Label lblStudentcode;
    protected global::System.Web.UI.WebControls.Label lblBatchcode;
    protected global::System.Web.UI.WebControls.Label lblLname;
    protected global::System.Web.UI.WebControls.Label lblSname;
    protected global::System.Web.UI.WebControls.Label lblWriteBatchID;
    protected global::System.Web.UI.WebControls.GridView GridView2;
    protected global::System.Web.UI.WebControls.Label lblWritebatchName;
    protected global::System.Web.UI.WebControls.Label lblLcenterName;
    protected global::System.Web.UI.WebControls.Label lblStuSelectedMax;
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.Label lblEndDate;
}
