// A small stand-in for the package Microsoft.Practices.EnterpriseLibrary.Logging: Logger appends each
// entry, as one line, to the file that the configuration names for the entry's category.
using System;
using System.IO;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    /// <summary>
    /// Writes log entries; a category that the configuration names no file for is not written.
    /// </summary>
    public static class Logger
    {
        private static readonly object writeLock = new object();

        public static void Write(LogEntry log)
        {
            foreach (string category in log.Categories)
            {
                string file = LogSettings.GetLogFile(category);
                if (file == null)
                {
                    continue;
                }
                string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2} EventId={3} Priority={4} {5}: {6}{7}",
                                            DateTime.Now, category, log.Severity, log.EventId, log.Priority,
                                            log.Title, log.Message, Environment.NewLine);
                lock (writeLock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.AppendAllText(file, line, new UTF8Encoding(false));
                }
            }
        }
    }
}
