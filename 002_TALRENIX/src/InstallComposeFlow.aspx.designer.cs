public partial class StudentCenter_Thesis_InstallComposeFlow
{
    protected global::System.Web.UI.WebControls.TextBox txtTachecode;
    protected global::System.Web.UI.WebControls.TextBox txtTacheName;
    protected global::System.Web.UI.WebControls.TextBox txtTacheIndex;
    protected global::System.Web.UI.WebControls.DropDownList dropIsMust;
    protected global::System.Web.UI.WebControls.TextBox dpStuSubmitBTime;
    protected global::System.Web.UI.WebControls.TextBox dpStuSubmitETime;
    protected global::System.Web.UI.WebControls.TextBox dpTeaReadBTime;
    protected global::System.Web.UI.WebControls.TextBox dpTeaReadETime;
    protected global::System.Web.UI.WebControls.TextBox txtWritereQuest;
    protected global::System.Web.UI.WebControls.TextBox txtThesisFormatRequest;
    protected global::System.Web.UI.WebControls.TextBox txtSubmitRequest;
}
