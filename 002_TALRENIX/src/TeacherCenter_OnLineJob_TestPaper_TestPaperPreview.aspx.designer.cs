public partial class TeacherCenter_OnLineJob_TestPaper_TestPaperPreview
{
    protected global::OpenTestPaper.TestPaper uc_testPaper;
}
