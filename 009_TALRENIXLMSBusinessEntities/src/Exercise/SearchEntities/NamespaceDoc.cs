namespace TALRENIX.LMS.BusinessEntities.Exercise.SearchEntities
{
    /// <summary>
    /// Names the namespace TALRENIX.LMS.BusinessEntities.Exercise.SearchEntities, which data-access files import;
    /// none of them uses a type of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
