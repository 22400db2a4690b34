namespace TALRENIX.LMS.BusinessEntities.ErrorLog
{
    /// <summary>
    /// Names the namespace TALRENIX.LMS.BusinessEntities.ErrorLog, which data-access files import;
    /// none of them uses a type of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
