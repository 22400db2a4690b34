public partial class Admin_Inquiry_Default
{
    protected global::Inquiry_Controls_Tb_e_QueryManager Tb_e_QueryManager1;
}
