public partial class TeacherCenter_Inquiry_Controls_Resource_Rx_Inquirys
{
    protected global::TALRENIX.LMS.Controls.Public.CustomGridView GridView1;
}
