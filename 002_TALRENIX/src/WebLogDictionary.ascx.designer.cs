public partial class Admin_Dictionray_Controls_WebLogDictionary
{
    protected global::System.Web.UI.WebControls.Label lblTable;
    protected global::System.Web.UI.WebControls.DetailsView DetailsView1;
    protected global::System.Web.UI.WebControls.GridView GridViewList;
}
