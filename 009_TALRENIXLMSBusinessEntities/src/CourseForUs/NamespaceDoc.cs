namespace TALRENIX.LMS.BusinessEntities.CourseForUs
{
    /// <summary>
    /// Names the namespace TALRENIX.LMS.BusinessEntities.CourseForUs, which data-access files import;
    /// none of them uses a type of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
