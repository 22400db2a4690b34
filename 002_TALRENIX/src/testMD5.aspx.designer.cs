public partial class Admin_testMD5
{
    protected global::System.Web.UI.WebControls.Label Label1;
}
