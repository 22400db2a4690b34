public partial class TeacherCenter_TeacherQuery_Bulletin_CommentList
{
    protected global::System.Web.UI.WebControls.Button btnBack;
    protected global::System.Web.UI.WebControls.GridView gwComments;
}
