public partial class StudentCenter_TeachingQuery_StudentResultInfo
{
    protected global::System.Web.UI.WebControls.Content BodyContent;
    protected global::System.Web.UI.WebControls.GridView GridViewCourseScore;
    protected global::System.Web.UI.WebControls.HyperLink hlView;
}
