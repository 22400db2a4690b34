namespace Open.Foundation.Data
{
    /// <summary>
    /// Names the namespace Open.Foundation.Data, which files of the site import; none of them uses a
    /// class of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
