public partial class Teacher_PaperList
{
    protected global::System.Web.UI.WebControls.Content Content1;

    protected global::System.Web.UI.WebControls.ObjectDataSource ds_PaperList;

    protected global::System.Web.UI.WebControls.GridView gv_PaperList;

    protected global::System.Web.UI.WebControls.Button btn_Back;
}
