public partial class Admin_DataDictionary_Controls_Dictionary
{
    protected global::System.Web.UI.WebControls.Label lblTable;
    protected global::System.Web.UI.WebControls.DetailsView DetailsView1;
    protected global::System.Web.UI.WebControls.GridView GridViewList;
}
