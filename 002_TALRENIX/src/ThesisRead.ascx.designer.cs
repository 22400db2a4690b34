public partial class TeacherCenter_Thesis_ThesisRead
{
    protected global::System.Web.UI.WebControls.DropDownList UniversityCodeList;
    protected global::System.Web.UI.WebControls.DropDownList dropWriteBatchid;
    protected global::System.Web.UI.WebControls.DropDownList dropWriteTacheid;
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.GridView GridView2;
}
