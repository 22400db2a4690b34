public partial class TeacherCenter_Controls_Inquirylist
{
    protected global::System.Web.UI.WebControls.HyperLink hy1;
    protected global::TeacherCenter_Inquiry_Controls_Resource_R2_Inquirys R2_Inquirys1;
}
