public partial class TeacherCenter_OfflineHw_MarkOutPutFiles
{
    protected global::System.Web.UI.WebControls.Literal Literal1;
    protected global::System.Web.UI.WebControls.Literal Literal2;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
}
