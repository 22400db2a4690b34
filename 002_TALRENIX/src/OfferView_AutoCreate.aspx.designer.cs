public partial class StudentCenter_TeachingQuery_OfferView_AutoCreate
{
    protected global::System.Web.UI.WebControls.FormView FormViewOffer;
}
