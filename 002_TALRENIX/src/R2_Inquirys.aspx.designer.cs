public partial class TeacherCenter_Inquiry_Resources_R2_Inquirys
{
    protected global::System.Web.UI.WebControls.HyperLink hy1;
    protected global::TeacherCenter_Inquiry_Controls_Resource_R2_Inquirys R2_Inquirys1;
}
