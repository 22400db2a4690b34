public partial class Admin_Chat_FindTeacher
{
    protected global::System.Web.UI.WebControls.GridView gridUsers;
    protected global::System.Web.UI.WebControls.TextBox txtRealName;
    protected global::System.Web.UI.WebControls.TextBox txtUserName;
}
