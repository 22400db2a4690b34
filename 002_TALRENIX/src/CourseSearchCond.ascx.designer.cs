public partial class Admin_CoursewareManager_VideoAds_Controls_CourseSearchCond
{
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversity;
    protected global::System.Web.UI.WebControls.TextBox txtCourseName;
}
