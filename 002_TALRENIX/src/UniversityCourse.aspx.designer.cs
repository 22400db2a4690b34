public partial class TeacherCenter_behavior_UniversityCourse
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gw_Studenthomework;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversityCode;
    protected global::System.Web.UI.WebControls.TextBox BeginDate;
    protected global::System.Web.UI.WebControls.TextBox EndDate;
    protected global::System.Web.UI.WebControls.DropDownList ddlCourseID;
    protected global::System.Web.UI.WebControls.GridView gw_Export;
}
