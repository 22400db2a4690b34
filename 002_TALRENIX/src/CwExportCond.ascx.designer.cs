public partial class Admin_CoursewareManager_Control_CwExportCond
{
    protected global::System.Web.UI.WebControls.TextBox txtCwName;
    protected global::System.Web.UI.WebControls.TextBox txtLocation;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversity;
    protected global::System.Web.UI.WebControls.DropDownList ddlCourse;
    protected global::System.Web.UI.WebControls.DropDownList ddlCwFormat;
    protected global::System.Web.UI.WebControls.DropDownList ddlCwType;
}
