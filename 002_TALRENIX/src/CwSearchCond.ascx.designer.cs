public partial class Admin_CoursewareManager_Control_CwSearchCond
{
    protected global::System.Web.UI.WebControls.TextBox txtCwName;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversity;
    protected global::System.Web.UI.WebControls.DropDownList ddlCwType;
    protected global::System.Web.UI.WebControls.DropDownList ddlCwFormat;
}
