public partial class Student_ShowAnswerCondition
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Literal ltrShowAnswer;
    protected global::System.Web.UI.WebControls.Button Button1;
}
