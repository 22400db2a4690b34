public partial class StudentCenter_Assist_AddStudentOpinion
{
    protected global::System.Web.UI.WebControls.DropDownList ddlOpinionLevel;
    protected global::System.Web.UI.WebControls.TextBox txtOpinionContent;
}
