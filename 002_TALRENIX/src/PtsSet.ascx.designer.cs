public partial class TeacherCenter_Pts_Controls_PtsSet
{
    protected global::System.Web.UI.WebControls.TextBox TextBoxTotalScore;
    protected global::System.Web.UI.WebControls.TextBox TextBoxPassScore;
    protected global::System.Web.UI.WebControls.TextBox TextBoxAdjustScore;
    protected global::System.Web.UI.WebControls.TextBox TextBoxOlHw;
    protected global::System.Web.UI.WebControls.TextBox TextBoxOffHw;
    protected global::System.Web.UI.WebControls.TextBox TextBoxPointScore;
    protected global::System.Web.UI.WebControls.TextBox TextBoxPointScoreMax;
    protected global::System.Web.UI.WebControls.TextBox TextBoxOther;
    protected global::System.Web.UI.WebControls.TextBox TextBoxPS_OnlineTime;
    protected global::System.Web.UI.WebControls.TextBox TextBoxPS_OnlineTimeMax;
    protected global::System.Web.UI.WebControls.TextBox TextBoxPS_CwClick;
    protected global::System.Web.UI.WebControls.TextBox TextBoxPS_CwClickMax;
    protected global::System.Web.UI.WebControls.TextBox TextBoxPS_Forum;
    protected global::System.Web.UI.WebControls.TextBox TextBoxPS_ForumMax;
    protected global::System.Web.UI.WebControls.RadioButton rb_TotalPS;
    protected global::System.Web.UI.WebControls.RadioButton rb_ItemPs;
    protected global::System.Web.UI.WebControls.TextBox RequirePointScoreMax;
    protected global::System.Web.UI.WebControls.TextBox RequirePS_OnlineTime;
    protected global::System.Web.UI.WebControls.TextBox RequirePS_CwClick;
    protected global::System.Web.UI.WebControls.TextBox RequirePS_Forum;
    protected global::System.Web.UI.WebControls.TextBox RequirePS_OnlineTimeMax;
    protected global::System.Web.UI.WebControls.TextBox RequirePS_CwClickMax;
    protected global::System.Web.UI.WebControls.TextBox RequirePS_ForumMax;
}
