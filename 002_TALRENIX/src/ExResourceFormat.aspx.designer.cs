public partial class Admin_Dictionray_ExResourceFormat
{
    protected global::Admin_Dictionray_Controls_WebLogDictionary WebLogDictionary1;
}
