public partial class Admin_CoursewareManager_Control_QuestionEdit
{
    protected global::System.Web.UI.WebControls.TextBox QuestionName;
    protected global::System.Web.UI.WebControls.DropDownList QuestionType;
    protected global::System.Web.UI.WebControls.TextBox QuestionScore;
    protected global::System.Web.UI.WebControls.HiddenField OptionItem;
    protected global::System.Web.UI.WebControls.HiddenField Answer;
}
