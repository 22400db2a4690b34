namespace TALRENIX.LMS.BusinessEntities.Evaluation.SearchEntities
{
    /// <summary>
    /// Names the namespace TALRENIX.LMS.BusinessEntities.Evaluation.SearchEntities, which data-access files import;
    /// none of them uses a type of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
