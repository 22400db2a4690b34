// A small stand-in for the package Microsoft.Practices.EnterpriseLibrary.Logging. The callers import
// this namespace but use none of its types: the stand-in filters entries only by category (see
// LogSettings), so the namespace holds just this internal type, which makes it exist.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.Filters
{
    internal static class NamespaceDoc
    {
    }
}
