public partial class Admin_Inquiry_Tb_r_QueryPublishObject_Dispatcher
{
    protected global::TeacherCenter_Inquiry_Controls_QueryPublishObject_Dispatcher Dispatcher1;
}
