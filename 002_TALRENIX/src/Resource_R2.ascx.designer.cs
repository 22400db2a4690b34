public partial class TeacherCenter_Inquiry_Controls_Resource_R2
{
    protected global::System.Web.UI.WebControls.DropDownList UniversityCode;
    protected global::System.Web.UI.WebControls.TextBox CourseName;
    protected global::System.Web.UI.WebControls.Button btnQuery;
    protected global::TALRENIX.LMS.Controls.Public.CustomGridView GridView1;
    protected global::System.Web.UI.WebControls.HyperLink lkEdit;
}
