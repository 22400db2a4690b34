public partial class Admin_Inquiry_QueryArea_R1_List
{
    protected global::TALRENIX.LMS.Controls.Public.CustomGridView CustomGridView1;
}
