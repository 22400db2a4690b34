public partial class StudentCenter_top
{
    protected global::System.Web.UI.WebControls.HyperLink hlxj;
    protected global::System.Web.UI.WebControls.HyperLink hlCalendar;
    protected global::System.Web.UI.WebControls.LinkButton ltnCourseBBS;
    protected global::System.Web.UI.WebControls.HyperLink HlCourseBBS;
    protected global::System.Web.UI.WebControls.Label help;
    protected global::System.Web.UI.WebControls.Label mySource;
}
