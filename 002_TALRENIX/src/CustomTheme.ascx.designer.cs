public partial class TeacherCenter_Thesis_CustomTheme
{
    protected global::System.Web.UI.WebControls.DropDownList UniversityCodeList;
    protected global::System.Web.UI.WebControls.DropDownList dropWriteBatchid;
    protected global::System.Web.UI.WebControls.Label lblWaitAuditNum;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
