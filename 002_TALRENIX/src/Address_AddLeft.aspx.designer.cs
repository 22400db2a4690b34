public partial class Address_AddLeft
{
    protected global::StudentCenter_Controls_adsSmallLocation AdsSmallLocation1;
}
