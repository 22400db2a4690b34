public partial class Admin_CoursewareManager_Dictionary_CwTransFormat
{
    protected global::Admin_DataDictionary_Controls_Dictionary Dictionary1;
}
