public partial class Address_Ascx_CategoryList
{
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.Label AllLabel;
    protected global::System.Web.UI.WebControls.Label MyStudentLabel;
}
