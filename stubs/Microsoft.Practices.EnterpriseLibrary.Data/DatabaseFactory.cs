// A small stand-in for the package Microsoft.Practices.EnterpriseLibrary.Data: DatabaseFactory makes
// a Database from a connection string of the configuration (Web.config's connectionStrings).
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// Makes a Database for a named connection string.
    /// </summary>
    public static class DatabaseFactory
    {
        /// <summary>
        /// Throws ConfigurationErrorsException when the configuration has no connection string of
        /// that name.
        /// </summary>
        public static Database CreateDatabase(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
            {
                throw new ConfigurationErrorsException("No connection string named " + name + ".");
            }
            return new Database(settings.ConnectionString);
        }
    }
}
