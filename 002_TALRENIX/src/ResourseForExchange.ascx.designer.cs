public partial class StudentCenter_Behavior_Mall_Controls_ResourseForExchange
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gv_Resource;
}
