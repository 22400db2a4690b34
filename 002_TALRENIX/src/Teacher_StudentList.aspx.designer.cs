public partial class Teacher_StudentList
{
    protected global::System.Web.UI.WebControls.TextBox txt_LCenterName;
    protected global::System.Web.UI.WebControls.DropDownList ddl_HomeworkState;
    protected global::System.Web.UI.WebControls.DropDownList ddl_StudentInfoType;
    protected global::System.Web.UI.WebControls.TextBox txt_StudentInfo;
    protected global::System.Web.UI.WebControls.Button btn_Search;
    protected global::System.Web.UI.WebControls.GridView gv_StudentList;
    protected global::System.Web.UI.WebControls.Button btn_Back;
    protected global::System.Web.UI.WebControls.ObjectDataSource ds_StudentList;
}
