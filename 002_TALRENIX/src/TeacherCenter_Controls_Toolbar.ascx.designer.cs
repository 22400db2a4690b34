public partial class TeacherCenter_Controls_Toolbar
{
    protected global::System.Web.UI.WebControls.HyperLink hlChat;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl toolNav5;
    protected global::System.Web.UI.WebControls.Literal lblQuery;
}
