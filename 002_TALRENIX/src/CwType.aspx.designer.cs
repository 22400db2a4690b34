public partial class Admin_CoursewareManager_Dictionary_CwType
{
    protected global::Admin_DataDictionary_Controls_Dictionary Dictionary1;
}
