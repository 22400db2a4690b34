public partial class StudentCenter_TeachingQuery_StudentSelectCourseInfo
{
    protected global::System.Web.UI.WebControls.Content BodyContent;
    protected global::System.Web.UI.WebControls.GridView GridViewCourseInStudy;
    protected global::System.Web.UI.WebControls.GridView GridViewCourseFree;
    protected global::System.Web.UI.WebControls.GridView GridViewCoursePassed;
    protected global::System.Web.UI.WebControls.GridView GridViewCourseFailed;
    protected global::System.Web.UI.WebControls.GridView GridViewCourseOther;
}
