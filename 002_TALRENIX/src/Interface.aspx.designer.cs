public partial class Admin_Inquiry_InterFace
{
    protected global::Inquiry_Controls_interface Interface1;
}
