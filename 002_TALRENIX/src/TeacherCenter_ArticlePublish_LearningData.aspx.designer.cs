public partial class TeacherCenter_ArticlePublish_LearningData
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gw_Article;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.TextBox txtBeginDate;
    protected global::System.Web.UI.WebControls.TextBox txtEndDate;
    protected global::System.Web.UI.WebControls.Button btnSend;
    protected global::System.Web.UI.WebControls.DropDownList IsOpen;
    protected global::System.Web.UI.WebControls.Label lblOpenStatus;
    protected global::System.Web.UI.WebControls.TextBox MainHead;
    protected global::System.Web.UI.WebControls.TextBox KeyValue;
    protected global::System.Web.UI.WebControls.DropDownList ArticleType;
}
