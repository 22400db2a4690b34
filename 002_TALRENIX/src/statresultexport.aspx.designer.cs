public partial class Inquiry_statresultexport
{
    protected global::Inquiry_Controls_statresultexport Statresultexport1;
}
