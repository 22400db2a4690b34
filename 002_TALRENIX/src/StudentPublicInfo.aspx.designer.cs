public partial class StudentCenter_TeachingQuery_StudentPublicInfo
{
    protected global::System.Web.UI.WebControls.Content content1;
    protected global::System.Web.UI.WebControls.GridView gvRepeaterCenter;
    protected global::System.Web.UI.WebControls.Label xuhao;
    protected global::System.Web.UI.WebControls.HyperLink downloadfile;
}
