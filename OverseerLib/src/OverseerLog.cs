/*
 * Handles logging in two ways: Write passes formatted messages on to NorroVio.Log, and
 * WriteToEventLog records an Error entry in the Windows Application event log under the source
 * "Overseer". Before each event-log write it registers that source if it does not exist yet.
 */
using NorroVio;

namespace OverseerLib
{
    public class OverseerLog
    {
        public static void Write(string pData, params object[] pArgs)
        {            
            NorroVio.Log.Write(pData, pArgs);
        }

        public static void CreateEventLogIfNeeded()
        {            
            Write( "OverseerLog::CreateEventLogIfNeeded() - start");

            // CreateEventSource must not be called for a source that already exists, so
            // SourceExists guards it.
            if (!System.Diagnostics.EventLog.SourceExists("Overseer"))
            {                
                System.Diagnostics.EventLog.CreateEventSource("Overseer", "Application");
            }
            Write("OverseerLog::CreateEventLogIfNeeded() - end");
        }

        public static void WriteToEventLog(string pError)
        {
            // This runs on every write so that the source exists before log.Source is set.
            CreateEventLogIfNeeded();

            using (System.Diagnostics.EventLog log = new System.Diagnostics.EventLog("Application"))
            {
                log.Source = "Overseer";
                log.WriteEntry(pError, System.Diagnostics.EventLogEntryType.Error);
            }
        }
    }
}
