public partial class Admin_User_Function_Default
{
    protected global::TALRENIX.LMS.Controls.Public.CustomGridView gvRoles;
}
