public partial class Admin_StaDataExport_Controls_SubmitTaskList
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gw_JobTask;
    protected global::System.Web.UI.WebControls.LinkButton lbtnAll;
    protected global::System.Web.UI.WebControls.LinkButton lbtnFailed;
    protected global::System.Web.UI.WebControls.LinkButton lbtnUnexecuted;
    protected global::System.Web.UI.WebControls.LinkButton lbtnExecuting;
    protected global::System.Web.UI.WebControls.LinkButton lbtnFinished;
}
