/*
 * Counts the processes of the resource's name (and command line, when given) on its machine through
 * WMI (Win32_Process; memory from Win32_PerfRawData_PerfProc_Process, CPU as the share of two
 * samples one second apart) and compares with the resource's condition. dData is the count, or the
 * memory (MB) or CPU (%) the condition is about.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;

namespace OverseerLib
{
    public class ProcessMonitorTester : ResourceTester
    {
        /// <summary>
        /// Typed view of the base tester's resource; the constructor only accepts a
        /// ResourceProcessMonitor, so the cast always holds.
        /// </summary>
        private ResourceProcessMonitor _ResourceProcessMonitor { get { return (ResourceProcessMonitor)_Resource; } }

        public ProcessMonitorTester(ResourceProcessMonitor pResource) : base(pResource) { }

        /// <summary>
        /// "notepad" names notepad.exe too.
        /// </summary>
        private bool IsMonitoredProcess(ManagementBaseObject pProcess)
        {
            // Win32_Process names carry the extension, so the wanted name is tried both bare and
            // with ".exe" appended, ignoring case: "Notepad" matches "notepad.exe", while a wanted
            // "notepad.exe" matches only itself.
            string strName = Convert.ToString(pProcess["Name"]);
            string strWanted = _ResourceProcessMonitor.ProcessName.Trim();
            if (!String.Equals(strName, strWanted, StringComparison.OrdinalIgnoreCase) && !String.Equals(strName, strWanted + ".exe", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string strCommandLine = _ResourceProcessMonitor.CommandLineContains;
            // With no command-line filter every name match counts; otherwise the filter must
            // appear anywhere in CommandLine, ignoring case, and a CommandLine WMI returns as null
            // becomes "" here and so never matches a non-empty filter.
            return String.IsNullOrEmpty(strCommandLine) || Convert.ToString(pProcess["CommandLine"]).IndexOf(strCommandLine, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Per process ID of pIDs: PrivateBytes and PercentProcessorTime (100ns units).
        /// </summary>
        private static Dictionary<uint, ulong[]> GetPerformance(ManagementScope pScope, List<uint> pIDs)
        {
            Dictionary<uint, ulong[]> perf = new Dictionary<uint, ulong[]>();
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(pScope, new ObjectQuery("select IDProcess,PrivateBytes,PercentProcessorTime from Win32_PerfRawData_PerfProc_Process")))
            using (ManagementObjectCollection results = searcher.Get())
            {
                foreach (ManagementBaseObject p in results)
                {
                    uint iID = Convert.ToUInt32(p["IDProcess"]);
                    if (pIDs.Contains(iID))
                    {
                        // Index 0 holds private bytes, which memory checks sum, and index 1 the
                        // cumulative processor time, which CPU checks difference; a later row for
                        // the same ID overwrites an earlier one.
                        perf[iID] = new ulong[] { Convert.ToUInt64(p["PrivateBytes"]), Convert.ToUInt64(p["PercentProcessorTime"]) };
                    }
                }
            }
            return perf;
        }

        protected override ResourceCheckResult CoreTest()
        {
            ResourceProcessMonitor res = _ResourceProcessMonitor;
            OverseerLog.Write("Checking process {0} on {1}", res.ProcessName, res.cHostName);
            ResourceCheckResult ret = new ResourceCheckResult();
            try
            {
                using (WNetImpersonator wni = new WNetImpersonator())
                {
                    wni.MachineName = res.MachineName;
                    wni.SetCredential(res.PasswordID);
                    wni.Lock();

                    // Explicit credentials go to WMI only for a remote machine, since WMI refuses
                    // a username and password on a local connection.
                    ConnectionOptions options = new ConnectionOptions();
                    if (!wni.IsLocal)
                    {
                        options.Username = wni.UserName;
                        options.Password = wni.Password;
                    }
                    // The default ManagementScope is the local root\cimv2 namespace; a remote one
                    // is addressed by UNC path. Connecting here makes an unreachable machine or
                    // denied access throw into the catch below and end as a Failure.
                    ManagementScope scope = wni.IsLocal ? new ManagementScope() : new ManagementScope(String.Format(@"\\{0}\root\cimv2", res.MachineName), options);
                    scope.Connect();

                    // IDs of the matching processes, reused by GetPerformance so memory and CPU
                    // figures cover only these processes.
                    List<uint> ids = new List<uint>();
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, new ObjectQuery("select ProcessId,Name,CommandLine from Win32_Process")))
                    using (ManagementObjectCollection results = searcher.Get())
                    {
                        foreach (ManagementBaseObject p in results)
                        {
                            if (IsMonitoredProcess(p))
                            {
                                ids.Add(Convert.ToUInt32(p["ProcessId"]));
                            }
                        }
                    }

                    int iCount = ids.Count;
                    ret.dData = iCount;
                    string strCount = String.Format("{0} instance(s) of {1} running", iCount, res.ProcessName);
                    bool bFail;
                    string strText = strCount;
                    switch (res.FailIf)
                    {
                        case ResourceProcessMonitor.FailType.IsRunning:
                            bFail = iCount > 0;
                            break;
                        // With Instances = 2 and 3 running, MoreThanInstances and
                        // NotExactlyInstances fail while LessThanInstances passes.
                        case ResourceProcessMonitor.FailType.MoreThanInstances:
                            bFail = iCount > res.Instances;
                            break;
                        case ResourceProcessMonitor.FailType.NotExactlyInstances:
                            bFail = iCount != res.Instances;
                            break;
                        case ResourceProcessMonitor.FailType.LessThanInstances:
                            bFail = iCount < res.Instances;
                            break;
                        case ResourceProcessMonitor.FailType.MemoryUsageExceeds:
                            ulong iBytes = 0;
                            foreach (ulong[] perf in GetPerformance(scope, ids).Values)
                            {
                                iBytes += perf[0];
                            }
                            // Bytes to MB by 1048576; two matches of 150 MB private bytes each
                            // give 300.0, which fails when MemoryUsage is below 300.
                            ret.dData = iBytes / 1048576.0;
                            bFail = ret.dData > res.MemoryUsage;
                            strText = String.Format("{0}, using {1:n1}MB", strCount, ret.dData);
                            break;
                        case ResourceProcessMonitor.FailType.CPUUsageExceeds:
                            Dictionary<uint, ulong[]> first = GetPerformance(scope, ids);
                            DateTime dtFirst = DateTime.Now;
                            // The counter is cumulative, so CPU use needs two samples; the elapsed
                            // time is measured rather than assumed to be exactly one second.
                            Thread.Sleep(1000);
                            Dictionary<uint, ulong[]> second = GetPerformance(scope, ids);
                            double dElapsed = DateTime.Now.Subtract(dtFirst).Ticks;
                            ulong iTime = 0;
                            foreach (KeyValuePair<uint, ulong[]> perf in second)
                            {
                                // Only IDs present in both samples count, so a process that exited
                                // before the second sample or appeared only in it adds nothing.
                                if (first.ContainsKey(perf.Key))
                                {
                                    iTime += perf.Value[1] - first[perf.Key][1];
                                }
                            }
                            // Processor time and DateTime ticks are both 100ns units, so their
                            // ratio is the number of cores kept busy, and dividing by the core
                            // count gives the machine-wide share: 5,000,000 ticks of CPU over
                            // 10,000,000 elapsed on 4 cores gives 100 × 0.5 / 4 = 12.5%.
                            ret.dData = 100.0 * iTime / dElapsed / Environment.ProcessorCount;
                            bFail = ret.dData > res.CPUUsage;
                            strText = String.Format("{0}, using {1:n1}% CPU", strCount, ret.dData);
                            break;
                        default:
                            bFail = 0 == iCount;
                            break;
                    }
                    // A failing check reports its text as the error and a passing one as
                    // interactive text; both carry the same count and usage message.
                    ret.State = bFail ? ResourceState.Failure : ResourceState.Success;
                    if (bFail)
                    {
                        ret.strError = strText;
                    }
                    else
                    {
                        ret.strInteractiveText = strText;
                    }
                    wni.UnLock();
                }
            }
            catch (ThreadAbortException tae)
            {
                // Caught ahead of the general handler so aborting the checking thread is not
                // turned into a Failure result.
                throw tae;
            }
            catch (Exception ex)
            {
                OverseerLog.Write("Exception: {0}", ex.ToString());
                // Any other error, such as a failed WMI connection or query, yields Failure with
                // the exception message, and dData keeps whatever was set before the error.
                ret.State = ResourceState.Failure;
                ret.strError = ex.Message;
            }
            return ret;
        }
    }
}
