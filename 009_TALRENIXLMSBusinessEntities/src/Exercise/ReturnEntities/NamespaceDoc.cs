namespace TALRENIX.LMS.BusinessEntities.Exercise.ReturnEntities
{
    /// <summary>
    /// Names the namespace TALRENIX.LMS.BusinessEntities.Exercise.ReturnEntities, which data-access files import;
    /// none of them uses a type of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
