public partial class Admin_Message_CourseEvaluationAudit
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gvw_Evaluation;
    protected global::System.Web.UI.WebControls.DropDownList ddl_University;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
    protected global::System.Web.UI.WebControls.DropDownList ddl_Course;
    protected global::System.Web.UI.WebControls.Button btnInvalid;
    protected global::System.Web.UI.WebControls.Button btnValid;
}
