public partial class Admin_CoursewareManager_Search_CoursewareSearch
{
    protected global::Admin_CoursewareManager_Control_CoursewareList CoursewareList1;
    protected global::Admin_CoursewareManager_Control_CwSearchCond CwSearchCond1;
}
