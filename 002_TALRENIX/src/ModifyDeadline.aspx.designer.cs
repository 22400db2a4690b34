public partial class TeacherCenter_ArticlePublish_ModifyDeadline
{
    protected global::System.Web.UI.WebControls.TextBox txtBeginDate;
    protected global::System.Web.UI.WebControls.TextBox txtEndDate;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversity;
    protected global::System.Web.UI.WebControls.DropDownList ddlArticleColumns;
    protected global::System.Web.UI.WebControls.DropDownList ddlArticleType;
    protected global::System.Web.UI.WebControls.TextBox txtMainHead;
    protected global::System.Web.UI.WebControls.GridView gw_Article;
    protected global::System.Web.UI.WebControls.Button btnChange;
    protected global::TALRENIX.LMS.Controls.Public.CheckBoxsController CheckBoxsController1;
    protected global::System.Web.UI.WebControls.TextBox txtModDate;
}
