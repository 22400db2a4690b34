public partial class Admin_CoursewareManager_Scorm_Default
{
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.DropDownList Ddl_CourseWareList;
    protected global::System.Web.UI.WebControls.DropDownList Ddl_Type;
    protected global::System.Web.UI.WebControls.TextBox Txt_Number;
}
