// Helper of the Windows host stand-ins (not Microsoft's code): tells whether a machine name given to
// the service manager, WMI or the event-log reader means this machine, and reads this machine's
// processes from /proc.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace WindowsHosts
{
    internal static class HostMachine
    {
        // "", ".", "localhost", 127.0.0.1 and this machine's own name (also as \\name or name.domain) are local.
        public static bool IsLocal(string pMachineName)
        {
            string strName = (pMachineName ?? "").Trim().TrimStart('\\', '/');
            if (strName.Length == 0 || strName == "." || strName == "127.0.0.1" || strName == "::1")
            {
                return true;
            }
            string strMachine = Environment.MachineName;
            return string.Equals(strName, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(strName, strMachine, StringComparison.OrdinalIgnoreCase)
                || strName.StartsWith(strMachine + ".", StringComparison.OrdinalIgnoreCase);
        }
    }

    // One process as /proc shows it.
    internal class ProcEntry
    {
        public int Pid;
        public int ParentPid;
        public string Name;             // /proc/<pid>/stat's command name, as ps shows it
        public string[] Args;           // /proc/<pid>/cmdline split at its NULs (empty for kernel threads)
        public string CommandLine;      // the arguments joined by blanks, null when there are none
        public string ExecutablePath;   // target of /proc/<pid>/exe when readable
        public long UserTime100ns;
        public long KernelTime100ns;
        public long PrivateBytes;       // RssAnon + VmSwap
        public long WorkingSet;         // VmRSS
        public long VirtualBytes;       // VmSize
        public int ThreadCount;
    }

    internal static class ProcFs
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int kill(int pid, int sig);

        [DllImport("libc")]
        private static extern long sysconf(int name);

        [DllImport("libc", SetLastError = true)]
        private static extern long readlink(string path, byte[] buf, long bufsiz);

        private const int _SC_CLK_TCK = 2;
        private static long _iClockTicks = 0;

        public static int CurrentPid
        {
            get { return System.Diagnostics.Process.GetCurrentProcess().Id; }
        }

        public static bool Signal(int pPid, int pSignal)
        {
            return 0 == kill(pPid, pSignal);
        }

        private static long ClockTicks
        {
            get
            {
                if (_iClockTicks <= 0)
                {
                    try { _iClockTicks = sysconf(_SC_CLK_TCK); } catch (Exception) { }
                    if (_iClockTicks <= 0) { _iClockTicks = 100; }
                }
                return _iClockTicks;
            }
        }

        public static List<ProcEntry> GetProcesses()
        {
            List<ProcEntry> lst = new List<ProcEntry>();
            foreach (string strDir in Directory.GetDirectories("/proc"))
            {
                int iPid;
                if (int.TryParse(Path.GetFileName(strDir), out iPid))
                {
                    ProcEntry e = Read(iPid);
                    if (null != e) { lst.Add(e); }
                }
            }
            return lst;
        }

        // null when the process is gone (or vanishes while being read)
        public static ProcEntry Read(int pPid)
        {
            try
            {
                string strBase = "/proc/" + pPid + "/";
                string strStat = File.ReadAllText(strBase + "stat");
                int iOpen = strStat.IndexOf('(');
                int iClose = strStat.LastIndexOf(')');
                ProcEntry e = new ProcEntry();
                e.Pid = pPid;
                e.Name = strStat.Substring(iOpen + 1, iClose - iOpen - 1);
                // fields after the name start with field 3 (state)
                string[] fields = strStat.Substring(iClose + 2).Split(' ');
                e.ParentPid = int.Parse(fields[1]);
                e.UserTime100ns = long.Parse(fields[11]) * 10000000L / ClockTicks;
                e.KernelTime100ns = long.Parse(fields[12]) * 10000000L / ClockTicks;

                byte[] cmd = File.ReadAllBytes(strBase + "cmdline");
                string strCmd = Encoding.UTF8.GetString(cmd).TrimEnd('\0');
                e.Args = strCmd.Length == 0 ? new string[0] : strCmd.Split('\0');
                e.CommandLine = e.Args.Length == 0 ? null : string.Join(" ", e.Args);
                // the kernel cuts the name to 15 characters: take the full one from the program's path
                if (e.Name.Length == 15 && e.Args.Length > 0 && Path.GetFileName(e.Args[0]).StartsWith(e.Name))
                {
                    e.Name = Path.GetFileName(e.Args[0]);
                }

                long iRssAnon = 0, iSwap = 0;
                foreach (string strLine in File.ReadAllLines(strBase + "status"))
                {
                    if (strLine.StartsWith("VmRSS:")) { e.WorkingSet = StatusKB(strLine); }
                    else if (strLine.StartsWith("VmSize:")) { e.VirtualBytes = StatusKB(strLine); }
                    else if (strLine.StartsWith("RssAnon:")) { iRssAnon = StatusKB(strLine); }
                    else if (strLine.StartsWith("VmSwap:")) { iSwap = StatusKB(strLine); }
                    else if (strLine.StartsWith("Threads:")) { e.ThreadCount = int.Parse(strLine.Substring(8).Trim()); }
                }
                e.PrivateBytes = iRssAnon + iSwap;
                e.ExecutablePath = ReadLink(strBase + "exe");
                return e;
            }
            catch (IOException) { return null; }
            catch (UnauthorizedAccessException) { return null; }
        }

        private static string ReadLink(string pPath)
        {
            byte[] buf = new byte[4096];
            long iLen = readlink(pPath, buf, buf.Length);
            return iLen <= 0 ? null : Encoding.UTF8.GetString(buf, 0, (int)iLen);
        }

        private static long StatusKB(string pLine)
        {
            string[] parts = pLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            return long.Parse(parts[1]) * 1024;
        }
    }
}
