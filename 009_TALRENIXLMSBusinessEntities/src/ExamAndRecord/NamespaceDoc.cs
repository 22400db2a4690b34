namespace TALRENIX.LMS.BusinessEntities.ExamAndRecord
{
    /// <summary>
    /// Names the namespace TALRENIX.LMS.BusinessEntities.ExamAndRecord, which data-access files import;
    /// none of them uses a type of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
