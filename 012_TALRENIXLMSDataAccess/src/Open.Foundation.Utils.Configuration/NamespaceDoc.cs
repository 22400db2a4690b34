namespace Open.Foundation.Utils.Configuration
{
    /// <summary>
    /// Names the namespace Open.Foundation.Utils.Configuration, which files of the data access and logic
    /// import; none of them calls a class of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
