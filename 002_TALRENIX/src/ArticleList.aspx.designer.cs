public partial class TeacherCenter_ArticlePublish_ArticleList
{
    protected global::System.Web.UI.WebControls.DropDownList IsOpen;
    protected global::System.Web.UI.WebControls.TextBox MainHead;
    protected global::System.Web.UI.WebControls.Button btnQuery;
    protected global::System.Web.UI.WebControls.Label lblOpenStatus;
    protected global::System.Web.UI.WebControls.TextBox txtBeginDate;
    protected global::System.Web.UI.WebControls.TextBox txtEndDate;
    protected global::System.Web.UI.WebControls.TextBox KeyValue;
    protected global::System.Web.UI.WebControls.HyperLink btnAdd;
    protected global::System.Web.UI.WebControls.LinkButton btnDelete;
    protected global::System.Web.UI.WebControls.LinkButton btnSend;
    protected global::System.Web.UI.WebControls.GridView gw_Article;
    protected global::Ascx_PageSet PageSet1;
}
