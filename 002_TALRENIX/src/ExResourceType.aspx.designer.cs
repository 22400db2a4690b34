public partial class Admin_Dictionray_ExResourceType
{
    protected global::Admin_Dictionray_Controls_WebLogDictionary WebLogDictionary1;
}
