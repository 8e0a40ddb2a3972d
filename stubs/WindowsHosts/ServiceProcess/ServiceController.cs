// Stand-in for System.ServiceProcess.ServiceController (not Microsoft's code): on this machine a
// service is a program registered where Windows keeps services and an installer writes them,
// registry HKLM\SYSTEM\CurrentControlSet\Services\<name> with value ImagePath (the program's path,
// optionally followed by its arguments; a .exe is run with "mono <ImagePath>") and optional
// DisplayName. The service runs when a process of that program runs here: a mono process whose
// command line holds the ImagePath's file name (so a service started by hand is found too).
// Start runs the program detached (it outlives the caller); Stop sends it SIGTERM so it can shut
// down cleanly. A name without registration gives InvalidOperationException, as "service not found"
// does on Windows; so does any machine other than this one.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using WindowsHosts;

namespace System.ServiceProcess
{
    /// <summary>
    /// Each operation goes through the service's registry key: OpenServiceKey checks the machine
    /// and requires a non-empty ImagePath, SplitImagePath turns that into program and arguments,
    /// and FindServiceProcesses scans /proc for matching processes. Status is worked out from that
    /// scan. No match gives Stopped, and the list of signalled pids is cleared. A match that this
    /// instance has not sent SIGTERM gives Running. Otherwise the result is StopPending. Status is
    /// cached until Refresh, and WaitForStatus clears it before every check.
    /// </summary>
    public class ServiceController : IDisposable
    {
        private const string SERVICES_KEY = @"SYSTEM\CurrentControlSet\Services";
        private const int SIGTERM = 15;

        private string _ServiceName;
        private string _MachineName;
        private ServiceControllerStatus? _Status = null;
        /// <summary>
        /// StopPending rests only on the pids this instance signalled, so another ServiceController
        /// for the same service still reports Running until the process exits. On Windows every
        /// caller sees the state kept by the Service Control Manager.
        /// </summary>
        private List<int> _StopRequestedPids = new List<int>();

        public ServiceController(string name)
            : this(name, ".")
        {
        }

        public ServiceController(string name, string machineName)
        {
            _ServiceName = name;
            _MachineName = string.IsNullOrEmpty(machineName) ? "." : machineName;
        }

        public string ServiceName
        {
            get { return _ServiceName; }
        }

        public string DisplayName
        {
            get
            {
                using (RegistryKey key = OpenServiceKey())
                {
                    string strDisplayName = key.GetValue("DisplayName") as string;
                    return string.IsNullOrEmpty(strDisplayName) ? _ServiceName : strDisplayName;
                }
            }
        }

        // Read once and kept until Refresh(), as on Windows.
        public ServiceControllerStatus Status
        {
            get
            {
                if (null == _Status)
                {
                    _Status = QueryStatus();
                }
                return _Status.Value;
            }
        }

        public void Refresh()
        {
            _Status = null;
        }

        public void Start()
        {
            string strImage;
            string[] arrArgs;
            using (RegistryKey key = OpenServiceKey())
            {
                SplitImagePath(key.GetValue("ImagePath") as string, out strImage, out arrArgs);
            }
            if (FindServiceProcesses(strImage).Count > 0)
            {
                throw new InvalidOperationException(string.Format("Cannot start service {0} on computer '{1}'.", _ServiceName, _MachineName),
                    new InvalidOperationException("An instance of the service is already running."));
            }
            if (!File.Exists(strImage))
            {
                throw new InvalidOperationException(string.Format("Cannot start service {0} on computer '{1}'.", _ServiceName, _MachineName),
                    new FileNotFoundException("The system cannot find the file specified.", strImage));
            }

            // sh puts setsid in the background and returns at once; setsid gives the service its own
            // session, so it neither waits for nor dies with the caller.
            StringBuilder sbArgs = new StringBuilder("-c 'setsid \"$@\" </dev/null >/dev/null 2>&1 &' sh");
            if (strImage.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                sbArgs.Append(" mono");
            }
            sbArgs.Append(' ').Append(ShQuote(strImage));
            foreach (string strArg in arrArgs)
            {
                sbArgs.Append(' ').Append(ShQuote(strArg));
            }
            ProcessStartInfo psi = new ProcessStartInfo("/bin/sh", sbArgs.ToString());
            psi.UseShellExecute = false;
            psi.WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(strImage));
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
            }
        }

        public void Stop()
        {
            string strImage;
            string[] arrArgs;
            using (RegistryKey key = OpenServiceKey())
            {
                SplitImagePath(key.GetValue("ImagePath") as string, out strImage, out arrArgs);
            }
            List<int> lstPids = FindServiceProcesses(strImage);
            if (0 == lstPids.Count)
            {
                throw new InvalidOperationException(string.Format("Cannot stop {0} service on computer '{1}'.", _ServiceName, _MachineName),
                    new InvalidOperationException("The service has not been started."));
            }
            foreach (int iPid in lstPids)
            {
                if (ProcFs.Signal(iPid, SIGTERM))
                {
                    _StopRequestedPids.Add(iPid);
                }
            }
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            WaitForStatus(desiredStatus, TimeSpan.MaxValue);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime dtStart = DateTime.UtcNow;
            Refresh();
            while (Status != desiredStatus)
            {
                if (timeout != TimeSpan.MaxValue && DateTime.UtcNow - dtStart > timeout)
                {
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                }
                Thread.Sleep(250);
                Refresh();
            }
        }

        public void Close()
        {
            // Here Close only forgets the cached status. On Windows Close also frees the resources
            // the instance allocated.
            _Status = null;
        }

        public void Dispose()
        {
            Close();
        }

        public static ServiceController[] GetServices()
        {
            return GetServices(".");
        }

        public static ServiceController[] GetServices(string machineName)
        {
            CheckMachine(machineName);
            List<ServiceController> lst = new List<ServiceController>();
            using (RegistryKey services = Registry.LocalMachine.OpenSubKey(SERVICES_KEY))
            {
                if (null != services)
                {
                    foreach (string strName in services.GetSubKeyNames())
                    {
                        using (RegistryKey key = services.OpenSubKey(strName))
                        {
                            if (null != key && !string.IsNullOrEmpty(key.GetValue("ImagePath") as string))
                            {
                                lst.Add(new ServiceController(strName, machineName));
                            }
                        }
                    }
                }
            }
            return lst.ToArray();
        }

        private static void CheckMachine(string pMachineName)
        {
            if (!HostMachine.IsLocal(pMachineName))
            {
                throw new InvalidOperationException(string.Format("Cannot open Service Control Manager on computer '{0}'. This operation might require other privileges.", pMachineName),
                    new InvalidOperationException("The RPC server is unavailable."));
            }
        }

        private RegistryKey OpenServiceKey()
        {
            CheckMachine(_MachineName);
            RegistryKey key = string.IsNullOrEmpty(_ServiceName) ? null : Registry.LocalMachine.OpenSubKey(SERVICES_KEY + "\\" + _ServiceName);
            if (null != key && string.IsNullOrEmpty(key.GetValue("ImagePath") as string))
            {
                key.Close();
                key = null;
            }
            if (null == key)
            {
                throw new InvalidOperationException(string.Format("Service {0} was not found on computer '{1}'.", _ServiceName, _MachineName),
                    new InvalidOperationException("The specified service does not exist as an installed service."));
            }
            return key;
        }

        private ServiceControllerStatus QueryStatus()
        {
            string strImage;
            string[] arrArgs;
            using (RegistryKey key = OpenServiceKey())
            {
                SplitImagePath(key.GetValue("ImagePath") as string, out strImage, out arrArgs);
            }
            List<int> lstPids = FindServiceProcesses(strImage);
            if (0 == lstPids.Count)
            {
                _StopRequestedPids.Clear();
                return ServiceControllerStatus.Stopped;
            }
            foreach (int iPid in lstPids)
            {
                if (!_StopRequestedPids.Contains(iPid))
                {
                    return ServiceControllerStatus.Running;
                }
            }
            return ServiceControllerStatus.StopPending;
        }

        // The processes running the service's program: for a .exe a mono process with the program's
        // file name among its arguments, else a process whose program has that file name.
        private static List<int> FindServiceProcesses(string pImage)
        {
            List<int> lst = new List<int>();
            string strFile = Path.GetFileName(pImage);
            bool bMono = pImage.EndsWith(".exe", StringComparison.OrdinalIgnoreCase);
            foreach (ProcEntry e in ProcFs.GetProcesses())
            {
                if (e.Args.Length == 0)
                {
                    continue;
                }
                bool bMatch = false;
                if (bMono)
                {
                    if (Path.GetFileName(e.Args[0]).StartsWith("mono") || (e.ExecutablePath != null && Path.GetFileName(e.ExecutablePath).StartsWith("mono")))
                    {
                        for (int i = 1; i < e.Args.Length && !bMatch; i++)
                        {
                            bMatch = string.Equals(Path.GetFileName(e.Args[i]), strFile, StringComparison.OrdinalIgnoreCase);
                        }
                    }
                }
                else
                {
                    bMatch = string.Equals(Path.GetFileName(e.Args[0]), strFile, StringComparison.Ordinal)
                        || (e.ExecutablePath != null && e.ExecutablePath == Path.GetFullPath(pImage));
                }
                if (bMatch)
                {
                    lst.Add(e.Pid);
                }
            }
            return lst;
        }

        // ImagePath as Windows keeps it: a program path, in double quotes when it holds blanks, then arguments.
        private static void SplitImagePath(string pImagePath, out string pImage, out string[] pArgs)
        {
            string strPath = (pImagePath ?? "").Trim();
            List<string> lst = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool bQuoted = false, bAny = false;
            foreach (char c in strPath)
            {
                if (c == '"') { bQuoted = !bQuoted; bAny = true; }
                else if (char.IsWhiteSpace(c) && !bQuoted)
                {
                    if (bAny) { lst.Add(sb.ToString()); sb.Length = 0; bAny = false; }
                }
                else { sb.Append(c); bAny = true; }
            }
            if (bAny) { lst.Add(sb.ToString()); }
            // an unquoted path with blanks that exists as a whole is taken whole
            if (!strPath.StartsWith("\"") && File.Exists(strPath))
            {
                lst.Clear();
                lst.Add(strPath);
            }
            pImage = lst.Count > 0 ? lst[0] : "";
            if (lst.Count > 0) { lst.RemoveAt(0); }
            pArgs = lst.ToArray();
        }

        private static string ShQuote(string s)
        {
            return "'" + s.Replace("'", "'\\''") + "'";
        }
    }
}
