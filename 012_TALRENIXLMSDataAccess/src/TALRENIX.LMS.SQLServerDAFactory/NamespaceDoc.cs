namespace TALRENIX.LMS.SQLServerDAFactory
{
    /// <summary>
    /// Names the namespace TALRENIX.LMS.SQLServerDAFactory, which a data-access file imports;
    /// it uses no type of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
