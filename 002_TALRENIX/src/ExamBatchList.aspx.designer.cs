public partial class TeacherCenter_StudentExam_ExamBatchList
{
    protected global::System.Web.UI.WebControls.GridView gwExamBatch;
}
