/*
 * Runs in the service process as one remoting object that a console on the same machine calls to
 * drive monitoring work. Resource, service and action calls go to the tester or action carried by
 * the argument; most of them log exceptions and hand back a fallback value instead of throwing.
 * Calls that list services, processes, event logs and sources each follow one pattern: create a
 * WNetImpersonator, set the machine name and optional credential, call Lock, do the work, then
 * call UnLock. The event log calls pick the EventLogSession API or the older EventLog class from
 * the local and remote Windows versions. Register has to run before any client can reach the
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using OverseerLib;
using NorroVio;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Diagnostics;
using System.Management;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;

namespace OverseerSvc
{
    /// <summary>
    /// Derives from MarshalByRefObject, so remote callers get a proxy and every method runs inside
    /// the service process.
    /// </summary>
    public class ServiceCommunicator : MarshalByRefObject, ICommunicatorInterface
    {
        /// <summary>
        /// Publishes the type as a Singleton, so one instance serves every client. The class has no
        /// fields, so calls share no state of their own. Call this once at startup, before clients
        /// connect.
        /// </summary>
        public static void Register()
        {
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(ServiceCommunicator), "ServiceCommunicator", WellKnownObjectMode.Singleton);
            // The console runs on the same machine, so requests from other hosts are refused.
            IDictionary l_Props = new Hashtable();
            // Reads the port from the "Service TCP Port" setting and passes 12344 as the default
            // value.
            l_Props["port"] = OverseerApp.GetInstance(null).ral.GetIntValue("Service TCP Port", 12344);
            l_Props["rejectRemoteRequests"] = true;
            // Passing null for both sink providers makes the channel use the default remoting
            // formatters.
            TcpChannel l_Channel = new TcpChannel(l_Props, null, null);

            // The false argument asks the remoting runtime for no channel security.
            ChannelServices.RegisterChannel(l_Channel, false);
        }


        /// <summary>
        /// Casts the resource's tester to ServiceTester. If the tester is of another type, the
        /// InvalidCastException is caught and logged like any other failure.
        /// </summary>
        public String GetServiceStatus(ref ResourceService pServiceResource)
        {
            try
            {
                ServiceTester tester = (ServiceTester)pServiceResource.GetTester();
                return tester.GetServiceStatus();
            }
            catch (ThreadAbortException l_TAe)
            {
                // Lets a thread abort leave the method before the general handler below can log it
                // as an ordinary error.
                throw l_TAe;
            }
            catch (Exception l_e)
            {
                OverseerLog.Write("GetServiceStatus() - EXCEPTION:{0}", l_e.ToString());
            }
            // An empty string tells the caller that no status could be read, whatever the cause
            // was.
            return "";
        }
        /// <summary>
        /// Returns false both when the tester reports a failed start and when an exception occurs;
        /// only the log tells the two cases apart.
        /// </summary>
        public Boolean StartService(ref ResourceService pServiceResource)
        {
            try
            {
                ServiceTester tester = (ServiceTester)pServiceResource.GetTester();
                return tester.StartService();
            }
            catch (ThreadAbortException l_TAe)
            {
                throw l_TAe;
            }
            catch (Exception l_e)
            {
                OverseerLog.Write("StartService() - EXCEPTION:{0}", l_e.ToString());
            }

            return false;
        }
        /// <summary>
        /// Works like StartService: false covers both a refused stop and a logged exception.
        /// </summary>
        public Boolean StopService(ref ResourceService pServiceResource)
        {
            try
            {
                ServiceTester tester = (ServiceTester)pServiceResource.GetTester();
                return tester.StopService();
            }
            catch (ThreadAbortException l_TAe)
            {
                throw l_TAe;
            }
            catch (Exception l_e)
            {
                OverseerLog.Write("StopService() - EXCEPTION:{0}", l_e.ToString());
            }

            return false;

        }
        /// <summary>
        /// Unlike the service calls, this always returns a result object: an exception becomes a
        /// Failure result rather than a default value.
        /// </summary>
        public ResourceCheckResult TestResource(ref Resource pResource)
        {
            try
            {
                ResourceTester resourceTester = pResource.GetTester();
                return resourceTester.Test(true);
            }
            catch (ThreadAbortException l_TAe)
            {
                throw l_TAe;
            }
            catch (Exception l_e)
            {
                OverseerLog.Write("TestResource() - EXCEPTION:{0}", l_e.ToString());

                // Builds the failure result by hand. Only the exception message goes into
                // strError; the full trace goes to the log.
                ResourceCheckResult resourceCheckResult = new ResourceCheckResult();
                resourceCheckResult.State = ResourceState.Failure;
                resourceCheckResult.strError = string.Format("Exception:{0}", l_e.Message);
                
                return resourceCheckResult;
            }
        }   
        /// <summary>
        /// Runs the action once, outside any real check, and passes null for every context argument
        /// except the result.
        /// </summary>
        public ActionResult TestAction(ref OverseerAction pAction)
        {
            try
            {
                OverseerAction action = pAction;
                ResourceCheckResult testResult = new ResourceCheckResult();
                // The synthetic check result carries this text as its error, so the action has
                // something to report.
                testResult.strError = "Overseer test resource Action";
                // If the action dereferences one of the null arguments, the NullReferenceException
                // falls into the general handler below and is reported as a failed ActionResult.
                return action.ExecuteAction(null, null, null, testResult, null);
            }
            catch (ThreadAbortException l_TAe)
            {
                throw l_TAe;
            }
            catch (Exception l_e)
            {
                OverseerLog.Write("TestAction() - EXCEPTION:{0}", l_e.ToString());
                // Unlike TestResource, this puts the whole exception text, stack trace included,
                // into the result that goes back to the caller.
                return new ActionResult(false,"",string.Format("Exception:{0}",l_e.ToString()),DateTime.Now);
            }

        }

        /// <summary>
        /// Passes straight through to DiscoveryTools, with no exception handling at this layer.
        /// </summary>
        public DiscoveryHostList DiscoverHostsFromActiveDirectory()
        {
            return DiscoveryTools.DiscoverHostsFromActiveDirectory();
        }
        /// <summary>
        /// Passes straight through as well; the password ID is handed on unchanged.
        /// </summary>
        public DiscoveredResourceList DiscoverHostResources(String pMachineName, List<ResourceType> pResourceTypes, int pPasswordID)
        {
            return DiscoveryTools.DiscoverHostResources(pMachineName, pResourceTypes, pPasswordID);
        }

        /// <summary>
        /// Lists the services on the given machine, taking name, display name and status as they
        /// stand at the moment of enumeration.
        /// </summary>
        public List<ServiceEntry> GetServiceList(string pMachineName, int pPasswordID)
        {
            List<ServiceEntry> list = new List<ServiceEntry>();
            using (WNetImpersonator wNetImpersonator = new WNetImpersonator())
            {

                wNetImpersonator.MachineName = pMachineName;
                // A password ID of zero or less sets no credential, so the impersonator runs with
                // whatever identity it has by default.
                if (pPasswordID > 0)
                {
                    wNetImpersonator.SetCredential(pPasswordID);
                }

                // The enumeration sits between Lock and UnLock, so it runs in the context the
                // impersonator sets up.
                wNetImpersonator.Lock();
                
                // A blank or whitespace-only name maps to "." for the local machine. The Trim call
                // needs a non-null name.
                ServiceController[] services = ServiceController.GetServices(pMachineName.Trim().Length > 0 ? pMachineName : ".");
                for (int i = 0; i < services.Length; i++)
                {
                    ServiceController serviceController = services[i];
                    list.Add(new ServiceEntry(serviceController.ServiceName, serviceController.DisplayName, serviceController.Status));
                }

                wNetImpersonator.UnLock();
            }
            return list;
        }
        /// <summary>
        /// Joins two WMI queries on process ID: Win32_Process supplies the name and command line,
        /// and the raw performance class supplies private bytes.
        /// </summary>
        public List<ProcessInfo> GetProcessList(string pMachineName, int pPasswordID)
        {
            List<ProcessInfo> list = new List<ProcessInfo>();
            using (WNetImpersonator wNetImpersonator = new WNetImpersonator())
            {

                wNetImpersonator.MachineName = pMachineName;
                if (pPasswordID > 0)
                {
                    wNetImpersonator.SetCredential(pPasswordID);
                }

                wNetImpersonator.Lock();


                ConnectionOptions connectionOptions = new ConnectionOptions();
                // Explicit credentials go only to a remote name. WMI refuses a user name and
                // password on a local connection, and this comparison is what counts as local: the
                // upper-cased name against Environment.MachineName.
                if (!String.IsNullOrEmpty(pMachineName) && pMachineName.ToUpper() != System.Environment.MachineName)
                {
                    connectionOptions.Username = wNetImpersonator.UserName;
                    connectionOptions.Password = wNetImpersonator.Password;
                }
                // An empty name gives a default scope on the local machine; otherwise the scope is
                // root\cimv2 on the named host.
                ManagementScope l_mgmScope = String.IsNullOrEmpty(pMachineName) ? new ManagementScope() : new ManagementScope(String.Format(@"\\{0}\root\cimv2", pMachineName), connectionOptions);
                // Connects at once, so a bad host or bad credentials throw here, before any query
                // runs. Nothing in this method catches that.
                l_mgmScope.Connect();
                ObjectQuery l_query = new System.Management.ObjectQuery("select ProcessId,Name,CommandLine from Win32_Process");
                using (ManagementObjectSearcher l_searcher = new System.Management.ManagementObjectSearcher(l_mgmScope, l_query))
                {
                    System.Management.ObjectQuery l_memperfquery = new System.Management.ObjectQuery("select IDProcess,PrivateBytes from Win32_PerfRawData_PerfProc_Process");
                    using (System.Management.ManagementObjectSearcher l_memperfsearcher = new System.Management.ManagementObjectSearcher(l_mgmScope, l_memperfquery))
                    {
                        // The performance results are fetched once and scanned again for each
                        // process in the loops below.
                        using (ManagementObjectCollection l_perfMgmObjs = l_memperfsearcher.Get())
                        {
                            // A process with no matching performance row is left out of the list.
                            // For example, with processes 4, 8 and 12 and performance rows only
                            // for 4 and 8, two entries come back.
                            foreach (ManagementObject l_mgmProcess in l_searcher.Get())
                            {
                                foreach (ManagementObject l_mgmProcessMemDetails in l_perfMgmObjs)
                                {
                                    // Both IDs are turned into Int32 before comparing, because the
                                    // two WMI classes hand them back as separate values.
                                    if (Convert.ToInt32(l_mgmProcessMemDetails["IDProcess"]) == Convert.ToInt32(l_mgmProcess["ProcessId"]))
                                    {
                                        list.Add(new ProcessInfo((String)l_mgmProcess["Name"], (String)l_mgmProcess["CommandLine"], Convert.ToInt64(l_mgmProcessMemDetails["PrivateBytes"]), 0));
                                        // Stops at the first matching performance row, so each
                                        // process is added at most once.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                wNetImpersonator.UnLock();
            }
            return list;
        }
        /// <summary>
        /// Returns the names of the event logs on the machine. Unlike the methods above, it logs an
        /// exception and then rethrows it to the caller.
        /// </summary>
        public List<String> GetEventLogs(String pMachineName, int pPasswordID)
        {
            OverseerLog.Write("ServiceCommunicator.GetEventLogs() - start");
            List<String> lst = new List<String>();
            try
            {
                using (WNetImpersonator wNetImpersonator = new WNetImpersonator())
                {
                    wNetImpersonator.MachineName = pMachineName;
                    if (pPasswordID > 0)
                    {
                        wNetImpersonator.SetCredential(pPasswordID);
                    }
                    // The impersonator logs on, and does its WNet login, only for a machine that
                    // isn't local.
                    wNetImpersonator.DoLogonUser = !wNetImpersonator.IsLocal;
                    wNetImpersonator.DoWnet2Login = !wNetImpersonator.IsLocal;
                    wNetImpersonator.Lock();

                    EventLogTester.EventLogMethod l_useneweventlogmethod = EventLogTester.EventLogMethod.New;
                    // The local version is checked first, then the remote one. Local 6.1 with
                    // remote 5.2 chooses Old; local 6.1 with remote 6.3 chooses New; local 5.1
                    // chooses Old whatever the remote version is.
                    if (OverseerApp.GetInstance(null).LocalWindowsVersion<6.0)
                    {
                        OverseerLog.Write("ServiceCommunicatory.GetEventLogs() - local machine is pre-Vista/W2K8+({0}); using old event log code", OverseerApp.GetInstance(null).LocalWindowsVersion);
                        l_useneweventlogmethod = EventLogTester.EventLogMethod.Old;
                    }
                    else if (wNetImpersonator.RemoteMachineWindowsVersion<6.0)
                    {
                        OverseerLog.Write("ServiceCommunicatory.GetEventLogs() - remote machine is pre-Vista/W2K8+({0}); using old event log code", wNetImpersonator.RemoteMachineWindowsVersion);
                        l_useneweventlogmethod = EventLogTester.EventLogMethod.Old;
                    }
                    else
                    {
                        OverseerLog.Write("ServiceCommunicatory.GetEventLogs() - remote machine is Vista/W2K8+({0}); using new event log code", wNetImpersonator.RemoteMachineWindowsVersion);
                        l_useneweventlogmethod = EventLogTester.EventLogMethod.New;
                    }

                    switch (l_useneweventlogmethod)
                    {
                        case EventLogTester.EventLogMethod.New:
                            // The session passes the impersonator's domain, bare user name and
                            // secure password, so the remote event log service authenticates with
                            // them.
                            using (EventLogSession l_EvSession = new EventLogSession(pMachineName.Trim().Length > 0 ? pMachineName : ".", wNetImpersonator.DomainName, wNetImpersonator.UserWithoutDomain, wNetImpersonator.SecurePassword, SessionAuthentication.Default))
                            {
                                foreach (String l_EventLog in l_EvSession.GetLogNames())
                                {
                                    lst.Add(l_EventLog);
                                }
                            }
                            break;
                        case EventLogTester.EventLogMethod.Old:

                            // The classic API takes only a machine name, so it relies on the
                            // context set by Lock.
                            EventLog[] ls = EventLog.GetEventLogs(pMachineName.Trim().Length > 0 ? pMachineName : ".");
                            for (int i = 0; i < ls.Length; i++)
                            {
                                EventLog eventLog = ls[i];
                                lst.Add(eventLog.Log);
                            }

                            break;
                        default:
                            break;
                    }

                    wNetImpersonator.UnLock();
                }
            }
            catch (ThreadAbortException l_TAe)
            {
                throw l_TAe;
            }
            catch (Exception l_e)
            {
                OverseerLog.Write("ServiceCommunicator.GetEventLogs() ERROR - {0}", l_e.ToString());
                // Rethrows after logging, so the console sees the failure rather than an empty
                // list.
                throw l_e;
            }
            // The end marker is logged only when the method succeeds.
            OverseerLog.Write("ServiceCommunicator.GetEventLogs() - end");
            return lst;
        }
        /// <summary>
        /// Builds the list of event sources for one log. It starts with the sources registered
        /// under that log's registry key. When the aggressive setting is on, it adds providers seen
        /// in recent entries.
        /// </summary>
        public List<String> GetEventLogSources(String pMachineName, int pPasswordID, String pEventLog)
        {
            OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - start");
            List<String> lst = new List<String>();

            using (WNetImpersonator wNetImpersonator = new WNetImpersonator())
            {

                wNetImpersonator.MachineName = pMachineName;
                if (pPasswordID > 0)
                {
                    wNetImpersonator.SetCredential(pPasswordID);
                }
                wNetImpersonator.DoLogonUser = !wNetImpersonator.IsLocal;
                wNetImpersonator.DoWnet2Login = !wNetImpersonator.IsLocal;
                wNetImpersonator.Lock();

                OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - opening registry");
                // A remote machine's registry is opened through the remote registry service; the
                // local case uses the local hive directly.
                using (RegistryKey registryKey2 = !wNetImpersonator.IsLocal ? RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, pMachineName.Trim()) : Registry.LocalMachine)
                {
                    OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - opening subkey");
                    // Opened read-only. If the log has no key, this is null, and the method
                    // returns an empty list.
                    using (RegistryKey registryKey3 = registryKey2.OpenSubKey(String.Format(@"SYSTEM\CurrentControlSet\Services\EventLog\{0}", pEventLog), false))
                    {
                        if (null != registryKey3)
                        {
                            OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - getting sub key names");
                            // Each subkey under the log's key is taken as one registered source
                            // name.
                            lst.AddRange(registryKey3.GetSubKeyNames());
                            OverseerRAL oRAL = new OverseerRAL();
                            // The number of days is read even when aggressive detection is off; 7
                            // is the default passed in.
                            int l_iOldestDaysToCheck = oRAL.GetIntValue("AggressiveEventLogSourceDetectionDays", 7);
                            if (oRAL.GetBoolValue("AggressiveEventLogSourceDetection", false))
                            {
                                EventLogTester.EventLogMethod l_useneweventlogmethod = EventLogTester.EventLogMethod.New;
                                if (OverseerApp.GetInstance(null).LocalWindowsVersion < 6.0)
                                {
                                    OverseerLog.Write("Local machine is pre-Vista/W2K8+({0}); using old event log code", OverseerApp.GetInstance(null).LocalWindowsVersion);
                                    l_useneweventlogmethod = EventLogTester.EventLogMethod.Old;
                                }
                                else if (wNetImpersonator.RemoteMachineWindowsVersion < 6.0)
                                {
                                    OverseerLog.Write("Remote machine({0}) is pre-Vista/W2K8+({1}); using old event log code", wNetImpersonator.MachineName, wNetImpersonator.RemoteMachineWindowsVersion);
                                    l_useneweventlogmethod = EventLogTester.EventLogMethod.Old;
                                }
                                else
                                {
                                    OverseerLog.Write("Remote machine({0}) is Vista/W2K8+({1}); using new event log code", wNetImpersonator.MachineName, wNetImpersonator.RemoteMachineWindowsVersion);
                                    l_useneweventlogmethod = EventLogTester.EventLogMethod.New;
                                }

                                OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - aggressive event log source detection ENABLED via registry key");
                                OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - aggressive event log source detection going back {0} days", l_iOldestDaysToCheck);

                                // Example: with 7 days and a current time of 10:00 on the 15th,
                                // the cutoff is 10:00 on the 8th.
                                DateTime l_dtime = DateTime.Now.Subtract(new TimeSpan(l_iOldestDaysToCheck, 0, 0, 0));

                                OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - opening Event Log");

                                switch(l_useneweventlogmethod)
                                {
                                    case EventLogTester.EventLogMethod.New:
                                OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - New Way");
                                        using (EventLogSession l_EvSession = new EventLogSession(pMachineName.Trim().Length > 0 ? pMachineName : ".", wNetImpersonator.DomainName, wNetImpersonator.UserWithoutDomain, wNetImpersonator.SecurePassword, SessionAuthentication.Default))
                                        {
                                            EventLogQuery l_EVQuery = new EventLogQuery(pEventLog, PathType.LogName);
                                            l_EVQuery.Session = l_EvSession;
                                                    // Reading newest first lets the loop stop at the
                                                    // first entry that is not newer than the cutoff.
                                                    l_EVQuery.ReverseDirection = true;
                                            OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - Iterating event log entries");
                                                    using (EventLogReader l_EVReader = new EventLogReader(l_EVQuery))

                                                    for (EventLogRecord l_EVEntry = (EventLogRecord)l_EVReader.ReadEvent(); null != l_EVEntry;l_EVEntry = (EventLogRecord)l_EVReader.ReadEvent()) using (l_EVEntry) {
                                                // Every entry after this one is older, so the scan
                                                // ends here rather than reading the whole log.
                                                if (l_EVEntry.TimeCreated <= l_dtime) break;
                                                // The List.Contains check is linear and
                                                // case-sensitive. A provider whose name differs from
                                                // a registry subkey only in case is added a second
                                                // time.
                                                if (!lst.Contains(l_EVEntry.ProviderName))
                                                {
                                                    OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - source found using aggressive detection:{0}", l_EVEntry.ProviderName);
                                                    lst.Add(l_EVEntry.ProviderName);
                                                }
                                            }
                                            OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - done iterating event log entries");
                                        }
                                        break;
                                    case EventLogTester.EventLogMethod.Old:
                                OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - Old Way");
                                        using (EventLog eventLog2 = new EventLog(pEventLog, pMachineName.Trim().Length > 0 ? pMachineName : "."))
                                        {
                                            // The old API exposes entries by index, and the loop
                                            // below treats the highest index as the newest.
                                            EventLogEntryCollection entries = eventLog2.Entries;
                                OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - Iterating event log entries");
                                            for (int i = entries.Count - 1; i >= 0; i--)
                                            {
                                                EventLogEntry eventLogEntry = entries[i];
                                                // Only entries written strictly after the cutoff
                                                // count. An entry stamped exactly at the cutoff ends
                                                // the scan, as the break below shows.
                                                if (eventLogEntry.TimeWritten > l_dtime)
                                                {
                                                    if (!lst.Contains(eventLogEntry.Source))
                                                    {
                                                        OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - source found using aggressive detection:{0}", eventLogEntry.Source);
                                                        lst.Add(eventLogEntry.Source);
                                                    }
                                                    continue;
                                                }
                                                break;
                                            }
                                            OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - done iterating event log entries");
                                        }
                                        break;
                                    default:
                                        break;

                                }
                            }
                        }
                    }
                }

                // Reached only when nothing above threw, since this method has no exception
                // handler.
                wNetImpersonator.UnLock();
            }
            OverseerLog.Write("ServiceCommunicator.GetEventLogSources() - end");
            return lst;
        }

        /// <summary>
        /// Returns an empty string when every step works. Otherwise it returns "Identity test
        /// failed" or the text of an exception.
        /// </summary>
        public String TestMSSQLConnection(String pServerName, String pDatabaseName, String pUsername, String pPassword)
        {
            String l_Result = "";
            try
            {
                // Connects with the given server, database and SQL credentials, independently of
                // the service's own configuration.
                NorroVio.DAL_MSSQL db = new NorroVio.DAL_MSSQL(pServerName, pDatabaseName, pUsername, pPassword);
                using (NorroVio.DALConnection oConn = db.ConnectDB())
                {
                    using (NorroVio.DALCommand oCMD = oConn.CreateCommand())
                    {
                        // A table left over from an earlier run, for example one that threw before
                        // its final drop, is removed first so that the CREATE below does not fail.
                        if (db.TableExists("OverseerTestConnection", oConn))
                        {
                            oCMD.CommandText = "DROP TABLE OverseerTestConnection";
                            oCMD.ExecuteNonQuery();
                        }
                        // identity(1,1) numbers the first row 1 in a fresh table, which is what
                        // the check below depends on.
                        oCMD.CommandText = "CREATE TABLE OverseerTestConnection (iID int identity(1,1), cName varchar(20))";
                        oCMD.ExecuteNonQuery();

                        oCMD.CommandText = "INSERT INTO OverseerTestConnection (cName) VALUES('Test 1')";
                        oCMD.ExecuteNonQuery();

                        oCMD.CommandText = "SELECT iID FROM OverseerTestConnection WHERE cName='Test 1'";

                        // Any identity other than 1 for the single inserted row is reported, but
                        // the table is still dropped afterwards.
                        if (1 != oCMD.ExecuteScalarInt32())
                        {
                            l_Result += "Identity test failed";
                        }

                        oCMD.CommandText = "DROP TABLE OverseerTestConnection";
                        oCMD.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception l_e)
            {
                // Replaces any earlier message with the full exception text. If this happens after
                // the CREATE, the table stays until the next call drops it.
                l_Result = l_e.ToString();
            }

            return l_Result;
        }
    }
}
