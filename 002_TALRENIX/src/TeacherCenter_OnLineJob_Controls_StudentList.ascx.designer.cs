public partial class TeacherCenter_OnLineJob_Controls_StudentList
{
    protected global::System.Web.UI.WebControls.GridView GridViewList;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.Literal liStudentNumInfo;
    protected global::System.Web.UI.WebControls.DropDownList ddl_Lcenter;
    protected global::System.Web.UI.WebControls.TextBox txt_LCenterName;
    protected global::System.Web.UI.WebControls.DropDownList ddl_StudentInfoType;
    protected global::System.Web.UI.WebControls.TextBox txt_StudentInfo;
}
