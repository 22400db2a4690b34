namespace TALRENIX.LMS.BusinessEntities.CourseBBS
{
    /// <summary>
    /// Names the namespace TALRENIX.LMS.BusinessEntities.CourseBBS, which data-access files import;
    /// none of them uses a type of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
