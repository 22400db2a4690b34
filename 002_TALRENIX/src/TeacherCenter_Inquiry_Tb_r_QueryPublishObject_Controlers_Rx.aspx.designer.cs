public partial class TeacherCenter_Inquiry_Tb_r_QueryPublishObject_Controlers_Rx
{
    protected global::TeacherCenter_Inquiry_Controls_QueryPublishObject_Rx R1_1;
}
