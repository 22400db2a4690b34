public partial class Address_ContactInfo
{
    protected global::StudentCenter_Controls_adsLargeLocation AdsLargeLocation1;
    protected global::System.Web.UI.WebControls.FormView ContactFormView;
}
