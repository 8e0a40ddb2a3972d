// Stand-in for System.Diagnostics.Eventing.Reader.EventLogSession, SessionAuthentication and
// EventLogException (not Microsoft's code): a connection to the event logs of a machine. Only this
// machine is reached; its logs are the ones System.Diagnostics.EventLog keeps (under Mono the store
// named by MONO_EVENTLOG_TYPE=local:<dir>). The credentials are only kept. Any other machine fails on
// first use, as an unreachable one does on Windows.
using System.Collections.Generic;
using System.Security;
using WindowsHosts;

namespace System.Diagnostics.Eventing.Reader
{
    public enum SessionAuthentication
    {
        Default = 0,
        Negotiate = 1,
        Kerberos = 2,
        Ntlm = 3
    }

    public class EventLogException : Exception
    {
        public EventLogException(string message) : base(message) { }
    }

    public class EventLogSession : IDisposable
    {
        private string _ComputerName;

        public EventLogSession()
            : this(".")
        {
        }

        public EventLogSession(string server)
        {
            _ComputerName = string.IsNullOrEmpty(server) ? "." : server;
        }

        public EventLogSession(string server, string domain, string user, SecureString password, SessionAuthentication logOnType)
            : this(server)
        {
        }

        internal void CheckReachable()
        {
            if (!HostMachine.IsLocal(_ComputerName))
            {
                throw new EventLogException(string.Format("The RPC server is unavailable ({0}).", _ComputerName));
            }
        }

        public IEnumerable<string> GetLogNames()
        {
            CheckReachable();
            List<string> lst = new List<string>();
            foreach (EventLog log in EventLog.GetEventLogs("."))
            {
                lst.Add(log.Log);
                log.Dispose();
            }
            return lst;
        }

        // The public EventLog API lists no sources, so these are the sources that wrote the events kept.
        public IEnumerable<string> GetProviderNames()
        {
            CheckReachable();
            List<string> lst = new List<string>();
            foreach (EventLog log in EventLog.GetEventLogs("."))
            {
                foreach (EventLogEntry entry in log.Entries)
                {
                    if (!lst.Contains(entry.Source))
                    {
                        lst.Add(entry.Source);
                    }
                }
                log.Dispose();
            }
            return lst;
        }

        public void Dispose()
        {
        }
    }
}
