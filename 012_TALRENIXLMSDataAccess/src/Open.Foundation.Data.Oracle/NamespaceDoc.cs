namespace Open.Foundation.Data.Oracle
{
    /// <summary>
    /// Names the namespace Open.Foundation.Data.Oracle, which files of the site import; none of them uses a
    /// class of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
