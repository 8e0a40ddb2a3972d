// Stand-in for System.Diagnostics.Eventing.Reader.EventLogReader (not Microsoft's code): reads the
// events of one log of this machine through System.Diagnostics.EventLog (under Mono the store named
// by MONO_EVENTLOG_TYPE=local:<dir>), oldest first or, with ReverseDirection, newest first, keeping
// those the query's time filter lets through.
using System.Collections.Generic;

namespace System.Diagnostics.Eventing.Reader
{
    public class EventLogReader : IDisposable
    {
        private List<EventLogEntry> _Entries = new List<EventLogEntry>();
        private string _LogName;
        private int _Next = 0;

        public EventLogReader(EventLogQuery eventQuery)
        {
            (eventQuery.Session ?? new EventLogSession()).CheckReachable();
            if (eventQuery.PathType != PathType.LogName)
            {
                throw new EventLogException("Only event logs named by PathType.LogName can be read on this machine: " + eventQuery.Path);
            }
            Func<DateTime, bool> filter = eventQuery.ParseTimeFilter();
            // log names are matched without case, as on Windows
            foreach (EventLog l in EventLog.GetEventLogs("."))
            {
                if (string.Equals(l.Log, eventQuery.Path, StringComparison.OrdinalIgnoreCase))
                {
                    _LogName = l.Log;
                }
                l.Dispose();
            }
            if (null == _LogName)
            {
                throw new EventLogException("The specified channel could not be found: " + eventQuery.Path);
            }
            using (EventLog log = new EventLog(_LogName, "."))
            {
                foreach (EventLogEntry entry in log.Entries)
                {
                    if (filter(entry.TimeGenerated))
                    {
                        _Entries.Add(entry);
                    }
                }
            }
            // oldest first, as the log keeps them
            _Entries.Sort((a, b) => a.Index != b.Index ? a.Index.CompareTo(b.Index) : a.TimeGenerated.CompareTo(b.TimeGenerated));
            if (eventQuery.ReverseDirection)
            {
                _Entries.Reverse();
            }
        }

        // null after the last event
        public EventRecord ReadEvent()
        {
            if (_Next >= _Entries.Count)
            {
                return null;
            }
            return new EventLogRecord(_Entries[_Next++], _LogName);
        }

        public void Dispose()
        {
            _Entries.Clear();
        }
    }
}
