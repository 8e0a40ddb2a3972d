/*
 * Discovery for the discovery wizard, run by the service: the computers of the Active Directory
 * domain, and what can be monitored on a computer (the computer itself for Ping, its running
 * services, its event logs and its fixed drives).
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Management;
using System.ServiceProcess;

namespace OverseerLib
{
    /// <summary>
    /// Helpers the discovery wizard calls; each method builds and returns a new list and keeps no
    /// state.
    /// </summary>
    public static class DiscoveryTools
    {
        public static DiscoveryHostList DiscoverHostsFromActiveDirectory()
        {
            DiscoveryHostList hosts = new DiscoveryHostList();
            // the domain of this machine (under Mono: the directory server of the program's configuration)
            using (DirectoryEntry domain = new DirectoryEntry())
            using (DirectorySearcher searcher = new DirectorySearcher(domain, "(objectCategory=computer)"))
            {
                // Only the two properties read below are loaded, and each is read as its first
                // value.
                searcher.PropertiesToLoad.Add("name");
                searcher.PropertiesToLoad.Add("distinguishedName");
                using (SearchResultCollection results = searcher.FindAll())
                {
                    foreach (SearchResult result in results)
                    {
                        HostForDiscovery host = new HostForDiscovery((string)result.Properties["name"][0]);
                        host.Selected = false;      // the user picks the directory's computers on the host-selection page
                        // CN=PC1,OU=Sales,OU=Staff,DC=example,DC=com gives "Staff/Sales"
                        List<string> ous = new List<string>();
                        foreach (string part in ((string)result.Properties["distinguishedName"][0]).Split(','))
                        {
                            // Parts are trimmed, so "OU=Sales" after a ", " still matches; CN= and
                            // DC= parts are skipped.
                            if (part.Trim().StartsWith("OU=", StringComparison.OrdinalIgnoreCase))
                            {
                                // A distinguished name lists the innermost OU first, so inserting
                                // at the front gives an outermost-first path.
                                ous.Insert(0, part.Trim().Substring(3));
                            }
                        }
                        // A computer in no OU gets "", which GetAlphabetizedOUList keeps as an
                        // entry of its own.
                        host.OrganizationalUnit = String.Join("/", ous.ToArray());
                        hosts.Add(host);
                    }
                }
            }
            return hosts;
        }

        /// <summary>
        /// Opens an impersonated session to pMachineName with the credential pPasswordID, then
        /// collects, for each requested type, the items a resource of that type could watch; types
        /// the switch does not name add nothing.
        /// </summary>
        public static DiscoveredResourceList DiscoverHostResources(string pMachineName, List<ResourceType> pResourceTypes, int pPasswordID)
        {
            DiscoveredResourceList resources = new DiscoveredResourceList();
            using (WNetImpersonator wni = new WNetImpersonator())
            {
                wni.MachineName = pMachineName;
                wni.SetCredential(pPasswordID);
                // Logon and WNet login are switched on only for a remote machine; for the local
                // machine both stay off.
                wni.DoLogonUser = !wni.IsLocal;
                wni.DoWnet2Login = !wni.IsLocal;
                // The lock is taken once MachineName, credential and login flags are set, and
                // UnLock is called after all types are read.
                wni.Lock();
                // A blank name becomes ".", the local machine for ServiceController and EventLog;
                // pMachineName itself is still used for the machine, Ping and display values.
                string strMachine = pMachineName.Trim().Length > 0 ? pMachineName.Trim() : ".";
                foreach (ResourceType type in pResourceTypes)
                {
                    switch (type)
                    {
                        case ResourceType.Ping:
                            // Ping needs nothing read from the machine: its name is both the
                            // display name and the value.
                            resources.Add(new DiscoveredResource(pMachineName, type, pMachineName, pMachineName));
                            break;
                        case ResourceType.Service:
                            foreach (ServiceController sc in ServiceController.GetServices(strMachine))
                            {
                                // Stopped services are left out; the value is the short service
                                // name, the display name is what the list shows.
                                if (ServiceControllerStatus.Running == sc.Status)
                                {
                                    resources.Add(new DiscoveredResource(pMachineName, type, sc.DisplayName, sc.ServiceName));
                                }
                            }
                            break;
                        case ResourceType.EventLog:
                            foreach (EventLog log in EventLog.GetEventLogs(strMachine))
                            {
                                // Every log is offered, e.g. display "Application Log" with value
                                // "Application".
                                resources.Add(new DiscoveredResource(pMachineName, type, String.Format("{0} Log", log.Log), log.Log));
                            }
                            break;
                        case ResourceType.DiskSpace:
                            // Local drives come from DriveInfo; a remote machine is queried over
                            // WMI with the impersonator's user name and password.
                            if (wni.IsLocal)
                            {
                                foreach (DriveInfo drive in DriveInfo.GetDrives())
                                {
                                    // Only fixed drives are offered; the value is the drive root,
                                    // such as "C:\".
                                    if (DriveType.Fixed == drive.DriveType)
                                    {
                                        resources.Add(new DiscoveredResource(pMachineName, type, String.Format("Drive {0}", drive.Name), drive.Name));
                                    }
                                }
                            }
                            else
                            {
                                ConnectionOptions options = new ConnectionOptions();
                                options.Username = wni.UserName;
                                options.Password = wni.Password;
                                // Connect throws if the remote namespace cannot be reached, which
                                // ends discovery for the remaining types too.
                                ManagementScope scope = new ManagementScope(String.Format(@"\\{0}\root\cimv2", strMachine), options);
                                scope.Connect();
                                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, new ObjectQuery("select Name from Win32_LogicalDisk where DriveType=3")))
                                using (ManagementObjectCollection disks = searcher.Get())
                                {
                                    foreach (ManagementBaseObject disk in disks)
                                    {
                                        string strDrive = Convert.ToString(disk["Name"]);
                                        // The value is the drive's administrative share: disk "D:"
                                        // on SRV gives display "Drive D:" and value "\\SRV\D$", a
                                        // path starting with \\ that DiskSpaceTester treats as
                                        // remote.
                                        resources.Add(new DiscoveredResource(pMachineName, type, String.Format("Drive {0}", strDrive), String.Format(@"\\{0}\{1}$", strMachine, strDrive.Substring(0, 1))));
                                    }
                                }
                            }
                            break;
                    }
                }
                wni.UnLock();
            }
            return resources;
        }
    }

    /// <summary>
    /// One computer offered on the host-selection page; a new host starts selected and with no OU.
    /// </summary>
    [Serializable]
    public class HostForDiscovery
    {
        public string HostName { get; private set; }
        public bool Selected { get; set; }
        public string OrganizationalUnit { get; set; }

        public HostForDiscovery(string pHostName)
        {
            HostName = pHostName;
            Selected = true;
            OrganizationalUnit = "";
        }
    }

    [Serializable]
    public class DiscoveryHostList : List<HostForDiscovery>
    {
        /// <summary>
        /// The distinct OUs, sorted ignoring case in the current culture; names that differ only by
        /// case collapse into the first one added, and the empty OU of hosts outside any OU sorts
        /// first.
        /// </summary>
        public IEnumerable<string> GetAlphabetizedOUList()
        {
            SortedSet<string> ous = new SortedSet<string>(StringComparer.CurrentCultureIgnoreCase);
            foreach (HostForDiscovery host in this)
            {
                ous.Add(host.OrganizationalUnit);
            }
            return ous;
        }
    }

    /// <summary>
    /// Something found on a machine that a resource of ResourceType can monitor; Value is what the
    /// resource needs (host, service name, log name or drive path).
    /// </summary>
    [Serializable]
    public class DiscoveredResource
    {
        public string MachineName { get; private set; }
        public ResourceType ResourceType { get; private set; }
        public string DisplayName { get; private set; }
        public string Value { get; private set; }
        public bool Selected { get; set; }

        /// <summary>
        /// Selected keeps its default of false until the user picks the resource.
        /// </summary>
        public DiscoveredResource(string pMachineName, ResourceType pResourceType, string pDisplayName, string pValue)
        {
            MachineName = pMachineName;
            ResourceType = pResourceType;
            DisplayName = pDisplayName;
            Value = pValue;
        }
    }

    [Serializable]
    public class DiscoveredResourceList : List<DiscoveredResource>
    {
    }

    /// <summary>
    /// A service of a machine, as the service picker lists it.
    /// </summary>
    [Serializable]
    public class ServiceEntry
    {
        public string Name { get; private set; }
        public string DisplayName { get; private set; }
        public ServiceControllerStatus Status { get; private set; }

        public ServiceEntry(string pServiceName, string pDisplayName, ServiceControllerStatus pStatus)
        {
            Name = pServiceName;
            DisplayName = pDisplayName;
            Status = pStatus;
        }
    }

    /// <summary>
    /// A process of a machine, as the process picker lists it.
    /// </summary>
    [Serializable]
    public class ProcessInfo
    {
        public string Name { get; private set; }
        public string CommandLine { get; private set; }
        public long PrivateBytes { get; private set; }
        public int CPU { get; private set; }

        public ProcessInfo(string pName, string pCommandLine, long pPrivateBytes, int pCpu)
        {
            Name = pName;
            CommandLine = pCommandLine;
            PrivateBytes = pPrivateBytes;
            CPU = pCpu;
        }
    }
}
