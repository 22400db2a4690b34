public partial class StudentCenter_Controls_adsLargeLocation
{
    protected global::System.Web.UI.WebControls.HyperLink hlExam;
}
