public partial class StudentCenter_kjbCourseWare_ReightFrameLearn
{
    protected global::System.Web.UI.WebControls.HyperLink hlDigitalLibrary;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBanner;
    protected global::System.Web.UI.WebControls.Literal liCourseList;
}
