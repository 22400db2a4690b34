public partial class Inquiry_UnKnowInquiryInterFace
{
    protected global::Inquiry_Controls_interface Interface1;
}
