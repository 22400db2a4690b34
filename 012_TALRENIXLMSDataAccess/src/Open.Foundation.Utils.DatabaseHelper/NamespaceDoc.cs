namespace Open.Foundation.Utils.DatabaseHelper
{
    /// <summary>
    /// Names the namespace Open.Foundation.Utils.DatabaseHelper, which files of the data access and logic
    /// import; none of them calls a class of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
