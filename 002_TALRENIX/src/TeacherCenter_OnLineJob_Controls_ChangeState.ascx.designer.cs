public partial class TeacherCenter_OnLineJob_Controls_ChangeState
{
    protected global::System.Web.UI.WebControls.TextBox txtBeginDate;
    protected global::System.Web.UI.WebControls.TextBox txtEndDate;
    protected global::System.Web.UI.WebControls.TextBox txtModEndDate;
    protected global::System.Web.UI.WebControls.Button btnChange;
    protected global::System.Web.UI.WebControls.GridView GridViewList;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversity;
    protected global::TALRENIX.LMS.Controls.Public.CheckBoxsController CheckBoxsController1;
    protected global::System.Web.UI.WebControls.TextBox txtModDate;
    protected global::System.Web.UI.WebControls.Button btnDeadLine;
    protected global::System.Web.UI.WebControls.Button btnModBeginTime;
}
