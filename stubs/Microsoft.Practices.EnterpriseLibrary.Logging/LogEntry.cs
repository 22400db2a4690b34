// A small stand-in for the package Microsoft.Practices.EnterpriseLibrary.Logging: LogEntry holds one
// entry that Logger writes.
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    /// <summary>
    /// One log entry; it is written once for each of its categories.
    /// </summary>
    public class LogEntry
    {
        private ICollection<string> categories = new List<string>();

        public int EventId { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public int Priority { get; set; }

        public TraceEventType Severity { get; set; }

        public ICollection<string> Categories
        {
            get { return categories; }
        }
    }
}
