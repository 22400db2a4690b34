public partial class Admin_Inquiry_Resources_Rx_Inquirys
{
    protected global::TeacherCenter_Inquiry_Controls_Resource_Rx_Inquirys R1_Inquirys1;
}
