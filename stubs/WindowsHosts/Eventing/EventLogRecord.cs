// Stand-in for System.Diagnostics.Eventing.Reader.EventRecord, EventLogRecord, StandardEventLevel and
// StandardEventKeywords (not Microsoft's code): one event as the reader returns it, made from the
// System.Diagnostics.EventLogEntry it was read from. Id is the low 16 bits of the entry's InstanceId,
// ProviderName its source, FormatDescription() its message. Level: Error 2, Warning 3, Information 4;
// audit entries have level 0 and Keywords AuditSuccess / AuditFailure; all carry EventLogClassic.
using System.Collections.Generic;

namespace System.Diagnostics.Eventing.Reader
{
    public enum StandardEventLevel
    {
        LogAlways = 0,
        Critical = 1,
        Error = 2,
        Warning = 3,
        Informational = 4,
        Verbose = 5
    }

    /// <summary>
    /// Only four keyword flags are defined in this stub. The public StandardEventKeywords enum also
    /// has ResponseTime, WdiContext, WdiDiagnostic, Sqm and CorrelationHint, so code that names
    /// those values builds only against the real library.
    /// </summary>
    [Flags]
    public enum StandardEventKeywords : long
    {
        None = 0,
        AuditFailure = 0x10000000000000,
        AuditSuccess = 0x20000000000000,
        EventLogClassic = 0x80000000000000
    }

    public abstract class EventRecord : IDisposable
    {
        public abstract int Id { get; }
        public abstract string ProviderName { get; }
        public abstract byte? Level { get; }
        public abstract string LevelDisplayName { get; }
        public abstract long? Keywords { get; }
        public abstract IEnumerable<string> KeywordsDisplayNames { get; }
        public abstract DateTime? TimeCreated { get; }
        public abstract long? RecordId { get; }
        public abstract string MachineName { get; }
        public abstract string LogName { get; }
        public abstract string FormatDescription();

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class EventLogRecord : EventRecord
    {
        private EventLogEntry _Entry;
        private string _LogName;

        internal EventLogRecord(EventLogEntry pEntry, string pLogName)
        {
            _Entry = pEntry;
            _LogName = pLogName;
        }

        public override int Id
        {
            get { return (int)(_Entry.InstanceId & 0xFFFF); }
        }

        public override string ProviderName
        {
            get { return _Entry.Source; }
        }

        public override byte? Level
        {
            get
            {
                switch (_Entry.EntryType)
                {
                    case EventLogEntryType.Error: return (byte)StandardEventLevel.Error;
                    case EventLogEntryType.Warning: return (byte)StandardEventLevel.Warning;
                    case EventLogEntryType.SuccessAudit:
                    case EventLogEntryType.FailureAudit: return (byte)StandardEventLevel.LogAlways;
                    default: return (byte)StandardEventLevel.Informational;
                }
            }
        }

        public override string LevelDisplayName
        {
            get
            {
                switch (_Entry.EntryType)
                {
                    case EventLogEntryType.Error: return "Error";
                    case EventLogEntryType.Warning: return "Warning";
                    default: return "Information";
                }
            }
        }

        public override long? Keywords
        {
            get
            {
                StandardEventKeywords k = StandardEventKeywords.EventLogClassic;
                if (_Entry.EntryType == EventLogEntryType.SuccessAudit) { k |= StandardEventKeywords.AuditSuccess; }
                if (_Entry.EntryType == EventLogEntryType.FailureAudit) { k |= StandardEventKeywords.AuditFailure; }
                return (long)k;
            }
        }

        public override IEnumerable<string> KeywordsDisplayNames
        {
            get
            {
                List<string> lst = new List<string>();
                if (_Entry.EntryType == EventLogEntryType.SuccessAudit) { lst.Add("Audit Success"); }
                if (_Entry.EntryType == EventLogEntryType.FailureAudit) { lst.Add("Audit Failure"); }
                lst.Add("Classic");
                return lst;
            }
        }

        public override DateTime? TimeCreated
        {
            get { return _Entry.TimeGenerated; }
        }

        public override long? RecordId
        {
            get { return _Entry.Index; }
        }

        public override string MachineName
        {
            get { return _Entry.MachineName; }
        }

        public override string LogName
        {
            get { return _LogName; }
        }

        public override string FormatDescription()
        {
            return _Entry.Message;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Entry.Dispose();
            }
        }
    }
}
