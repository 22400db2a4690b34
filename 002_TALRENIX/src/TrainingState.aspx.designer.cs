public partial class TeacherCenter_TeacherQuery_TrainingState_TrainingState
{
    protected global::System.Web.UI.WebControls.GridView Gv_List;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.DropDownList Ddl_Province;
    protected global::System.Web.UI.WebControls.DropDownList Ddl_Level;
    protected global::System.Web.UI.WebControls.DropDownList Ddl_Class;
}
