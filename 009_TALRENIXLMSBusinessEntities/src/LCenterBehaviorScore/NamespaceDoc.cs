namespace TALRENIX.LMS.BusinessEntities.LCenterBehaviorScore
{
    /// <summary>
    /// Names the namespace TALRENIX.LMS.BusinessEntities.LCenterBehaviorScore, which data-access files import;
    /// none of them uses a type of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
