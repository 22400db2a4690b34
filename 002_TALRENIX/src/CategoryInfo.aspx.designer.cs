public partial class Address_CategoryInfo
{
    protected global::System.Web.UI.WebControls.FormView CateGoryFormView;
    protected global::StudentCenter_Controls_adsLargeLocation AdsLargeLocation1;
}
