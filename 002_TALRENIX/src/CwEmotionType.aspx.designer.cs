public partial class Admin_CoursewareManager_Dictionary_CwEmotionType
{
    protected global::Admin_DataDictionary_Controls_Dictionary Dictionary1;
}
