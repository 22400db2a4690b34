public partial class StudentCenter_Thesis_ExcellentThesis
{
    protected global::System.Web.UI.WebControls.DropDownList ddlSpeciality;
    protected global::System.Web.UI.WebControls.TextBox txtStuThesisTheme;
    protected global::System.Web.UI.WebControls.TextBox txtStudentName;
    protected global::System.Web.UI.WebControls.TextBox txtThemeName;
    protected global::System.Web.UI.WebControls.GridView GridViewRusult;
}
