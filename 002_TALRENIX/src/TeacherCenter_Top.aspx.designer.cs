public partial class TeacherCenter_Top
{
    protected global::System.Web.UI.WebControls.HyperLink hlxj;
    protected global::System.Web.UI.WebControls.HyperLink hlCalendar;
    protected global::System.Web.UI.WebControls.Literal LiteralLogo;
    protected global::System.Web.UI.WebControls.HyperLink hlAddress;
    protected global::System.Web.UI.WebControls.Literal liMail;
    protected global::System.Web.UI.WebControls.Button ltnCourseBBS;
}
