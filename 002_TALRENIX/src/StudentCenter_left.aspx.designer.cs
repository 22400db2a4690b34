public partial class StudentCenter_left
{
    protected global::System.Web.UI.UserControl StudentSchoolList1;
    protected global::StudentCenter_Controls_adsSmallLocation AdsSmallLocation1;
}
