public partial class Admin_CoursewareManager_Search_CoursewareSearchByCourse
{
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversity;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversity1;
    protected global::System.Web.UI.WebControls.DropDownList ddlCourse;
    protected global::System.Web.UI.WebControls.HyperLink hlk_Add;
    protected global::System.Web.UI.WebControls.HyperLink hlk_Promulgate;
    protected global::System.Web.UI.WebControls.DropDownList ddlCourse1;
    protected global::Admin_CoursewareManager_Control_CourseCoursewareList CourseCoursewareList1;
    protected global::System.Web.UI.WebControls.DropDownList ddlState;
}
