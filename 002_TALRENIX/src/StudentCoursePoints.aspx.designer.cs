public partial class TeacherCenter_behavior_StudentCoursePoints
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gw_StudentCoursePoints;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversityCode;
    protected global::System.Web.UI.WebControls.DropDownList ddlCourseID;
    protected global::System.Web.UI.WebControls.TextBox txtRealName;
    protected global::System.Web.UI.WebControls.TextBox txtLoginName;
    protected global::System.Web.UI.WebControls.GridView gw_Export;
}
