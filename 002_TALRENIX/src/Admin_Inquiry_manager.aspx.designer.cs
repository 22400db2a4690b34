public partial class Admin_Inquiry_manager
{
    protected global::TeacherCenter_Inquiry_Controls_Manager Manager1;
}
