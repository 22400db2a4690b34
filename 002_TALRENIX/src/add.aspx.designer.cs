public partial class TeacherCenter_Inquiry_Tb_e_Query_add
{
    protected global::Inquiry_Controls_Tb_e_QueryManager Tb_e_QueryManager1;
}
