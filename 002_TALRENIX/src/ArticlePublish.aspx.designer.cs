public partial class TeacherCenter_ArticlePublish_ArticlePublish
{
    protected global::System.Web.UI.WebControls.DropDownList UniversityCode;
    protected global::System.Web.UI.WebControls.Button btnPublish;
    protected global::System.Web.UI.WebControls.TextBox CourseName;
    protected global::System.Web.UI.WebControls.GridView gw_Course;
    protected global::System.Web.UI.WebControls.GridView gw_SendObject;
}
