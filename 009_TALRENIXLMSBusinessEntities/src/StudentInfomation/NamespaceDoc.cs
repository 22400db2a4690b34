namespace TALRENIX.LMS.BusinessEntities.StudentInfomation
{
    /// <summary>
    /// Names the namespace TALRENIX.LMS.BusinessEntities.StudentInfomation, which data-access files import;
    /// none of them uses a type of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
