public partial class Scorm_top
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divlogo;
    protected global::System.Web.UI.WebControls.Label Lab_CourseName;
    protected global::System.Web.UI.WebControls.Label Lab_CourseName2;
    protected global::System.Web.UI.WebControls.Label Lab_PrelectorName;
}
