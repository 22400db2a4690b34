public partial class Admin_CoursewareManager_Control_QuestionList
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gw_Question;
}
