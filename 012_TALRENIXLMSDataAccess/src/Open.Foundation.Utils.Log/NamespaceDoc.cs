namespace Open.Foundation.Utils.Log
{
    /// <summary>
    /// Names the namespace Open.Foundation.Utils.Log, which files of the data access and logic
    /// import; none of them calls a class of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
