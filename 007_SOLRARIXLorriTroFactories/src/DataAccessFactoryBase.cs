/*
 * Creates data-access objects by reflection, loading the SOLRARIX.LorriTro assembly and
 * instantiating SOLRARIX.LorriTro.{path}.{objectName}DataAccess through its parameterless
 * constructor.
 */
namespace SOLRARIX.LorriTroFactories
{
    internal class DataAccessFactoryBase
    {
        private static readonly string module = "SOLRARIX.LorriTro";
        internal static object CreateObject(string path, string objectName)
        {
            return System.Reflection.Assembly.Load(module).CreateInstance(string.Format("SOLRARIX.LorriTro.{0}.{1}DataAccess", path, objectName));
        }
    }
}
