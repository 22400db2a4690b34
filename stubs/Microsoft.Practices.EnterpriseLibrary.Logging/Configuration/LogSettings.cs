// A small stand-in for the package Microsoft.Practices.EnterpriseLibrary.Logging: LogSettings reads
// where the entries of a category go, from the appSettings key "Logging.<category>".
using System;
using System.Configuration;
using System.IO;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    /// <summary>
    /// The log file of each category, as a path relative to the application's folder (the web
    /// root of the site), e.g. &lt;add key="Logging.General" value="App_Data/Logs/General.log" /&gt;.
    /// </summary>
    internal static class LogSettings
    {
        /// <summary>
        /// The full path of the category's log file, or null when the configuration names none.
        /// </summary>
        public static string GetLogFile(string category)
        {
            string file = ConfigurationManager.AppSettings["Logging." + category];
            if (string.IsNullOrEmpty(file))
            {
                return null;
            }
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        }
    }
}
