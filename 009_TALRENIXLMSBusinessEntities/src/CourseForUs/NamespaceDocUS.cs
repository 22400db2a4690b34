namespace TALRENIX.LMS.BusinessEntities.CourseForUS
{
    /// <summary>
    /// Names the namespace TALRENIX.LMS.BusinessEntities.CourseForUS, which data-access files import;
    /// none of them uses a type of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
