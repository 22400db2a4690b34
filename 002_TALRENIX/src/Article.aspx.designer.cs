public partial class TeacherCenter_ArticlePublish_Article
{
    protected global::System.Web.UI.WebControls.TextBox MainHead;
    protected global::System.Web.UI.WebControls.TextBox SubHead;
    protected global::System.Web.UI.WebControls.TextBox Brief;
    protected global::System.Web.UI.WebControls.DropDownList ArticleType;
    protected global::System.Web.UI.WebControls.TextBox BeginDate;
    protected global::System.Web.UI.WebControls.TextBox EndDate;
    protected global::System.Web.UI.WebControls.RadioButtonList IsOpen;
    protected global::System.Web.UI.WebControls.RadioButtonList IsTop;
    protected global::System.Web.UI.WebControls.RadioButtonList InfoLevel;
    protected global::System.Web.UI.WebControls.RadioButtonList IsComment;
    protected global::System.Web.UI.WebControls.RadioButtonList CommentItem;
    protected global::System.Web.UI.WebControls.TextBox KeyValue;
    protected global::System.Web.UI.WebControls.TextBox Author;
    protected global::System.Web.UI.WebControls.TextBox Original;
    protected global::System.Web.UI.WebControls.TextBox Category;
    protected global::System.Web.UI.WebControls.TextBox Chapter;
    protected global::System.Web.UI.WebControls.TextBox Section;
    protected global::System.Web.UI.WebControls.TextBox DeleteDays;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnPublish;
}
