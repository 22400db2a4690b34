public partial class Admin_Log_OperationTypeEdit
{
    protected global::System.Web.UI.WebControls.Button btnsave;
    protected global::System.Web.UI.WebControls.TextBox tboperationtype;
    protected global::System.Web.UI.WebControls.TextBox tboperationtypename;
    protected global::System.Web.UI.WebControls.TextBox tbcomment;
}
