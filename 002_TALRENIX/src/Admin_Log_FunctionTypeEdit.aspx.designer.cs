public partial class Admin_Log_FunctionTypeEdit
{
    protected global::System.Web.UI.WebControls.TextBox tbfunctiontypename;
    protected global::System.Web.UI.WebControls.TextBox tbcomment;
    protected global::System.Web.UI.WebControls.Button btnsave;
    protected global::System.Web.UI.WebControls.Label lblmessage;
}
