public partial class TeacherCenter_Inquiry_Controls_QueryPublishObject_Rx
{
    protected global::System.Web.UI.WebControls.Label lblQueryInfo;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Button btnRemove;
    protected global::System.Web.UI.WebControls.Button btnReturn;
    protected global::System.Web.UI.WebControls.HyperLink btnSetArea;
    protected global::System.Web.UI.WebControls.HyperLink lkView;
    protected global::System.Web.UI.WebControls.HyperLink lkView1;
    protected global::System.Web.UI.WebControls.HyperLink lkView2;
    protected global::System.Web.UI.WebControls.LinkButton lkbtnRefresh;
    protected global::System.Web.UI.WebControls.TextBox txtUrl;
}
