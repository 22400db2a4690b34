public partial class StudentCenter_right
{
    protected global::System.Web.UI.WebControls.Label LblScroll;
    protected global::System.Web.UI.WebControls.PlaceHolder Area;
}
