public partial class TeacherCenter_Inquiry_Controls_Resource_Rx
{
    protected global::TALRENIX.LMS.Controls.Public.CustomGridView GridView1;
    protected global::System.Web.UI.WebControls.HyperLink lkEdit;
}
