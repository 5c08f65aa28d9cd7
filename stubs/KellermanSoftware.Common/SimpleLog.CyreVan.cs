// Stand-in for the maker's KellermanSoftware.Common library: event-log writing for 003's ResourceLoader.
using System;
using System.Diagnostics;

namespace KellermanSoftware.Common
{
    public static partial class SimpleLog
    {
        /// <summary>Writes the message to the Application event log under the source; false when it cannot be written.</summary>
        public static bool LogToEventLog(string message, EventLogEntryType entryType, string source)
        {
            try
            {
                if (!EventLog.SourceExists(source))
                    EventLog.CreateEventSource(source, "Application");
                EventLog.WriteEntry(source, message, entryType);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
