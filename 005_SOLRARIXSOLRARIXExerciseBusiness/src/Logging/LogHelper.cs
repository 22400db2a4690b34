/*
 * Builds Enterprise Library log entries and passes them to the static Logger: WriteBusinessLog as
 * Information in category "General", WriteErrorLog as Error in category "Error". Both record the
 * event enum's integer as EventId and use priority 0, so which listener gets an entry depends on
 * how the logging configuration maps those two category names.
 */
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;

namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.Logging
{
    static class LogHelper
    {
        public static void WriteBusinessLog(LogEventEnum logEvent, string title, string message)
        {
            LogEntry logEntry = new LogEntry();

            logEntry.EventId = (int)logEvent;
            logEntry.Title = title;
            logEntry.Message = message;
            logEntry.Priority = 0;
            logEntry.Severity = TraceEventType.Information;
            // Clear followed by Add leaves exactly one category on the entry.
            logEntry.Categories.Clear();
            logEntry.Categories.Add("General");

            Logger.Write(logEntry);
        }

        public static void WriteErrorLog(LogEventEnum logEvent, string title, string message)
        {
            LogEntry logEntry = new LogEntry();

            logEntry.EventId = (int)logEvent;
            logEntry.Title = title;
            logEntry.Message = message;
            logEntry.Priority = 0;
            logEntry.Severity = TraceEventType.Error;
            logEntry.Categories.Clear();
            logEntry.Categories.Add("Error");

            Logger.Write(logEntry);
        }

    }
}
