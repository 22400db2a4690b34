public partial class Admin_Dictionray_ExResourceFrom
{
    protected global::Admin_Dictionray_Controls_WebLogDictionary WebLogDictionary1;
}
