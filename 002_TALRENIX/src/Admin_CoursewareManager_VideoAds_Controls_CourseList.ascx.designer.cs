public partial class Admin_CoursewareManager_VideoAds_Controls_CourseList
{
    protected global::System.Web.UI.WebControls.CheckBoxList cblCourse;
    protected global::System.Web.UI.WebControls.CheckBox cbAll;
    protected global::System.Web.UI.WebControls.Panel MultiSelCouList;
}
