/*
 * Reads the free space of the volume holding the resource's path (a share of another machine is
 * reached with the resource's password) and compares it with the resource's limit. dData is the
 * free percentage or megabytes, whichever the limit is in.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace OverseerLib
{
    /// <summary>
    /// Tester for a ResourceDiskSpace: GetSpace picks the Windows or libc call, and CoreTest logs
    /// on for share paths and maps the numbers onto a ResourceCheckResult.
    /// </summary>
    public class DiskSpaceTester : ResourceTester
    {
        private ResourceDiskSpace _ResourceDiskSpace { get { return (ResourceDiskSpace)_Resource; } }

        public DiskSpaceTester(ResourceDiskSpace pResource) : base(pResource) { }

        /// <summary>
        /// Windows call that fills the bytes available to the caller, the volume's total bytes and
        /// its total free bytes, in that order.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool GetDiskFreeSpaceEx(string lpDirectoryName, out ulong lpFreeBytesAvailable, out ulong lpTotalNumberOfBytes, out ulong lpTotalNumberOfFreeBytes);

        /// <summary>
        /// Sequential mirror of the statvfs buffer; only f_blocks, f_bavail and f_frsize are read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct StatVfs
        {
            public ulong f_bsize, f_frsize, f_blocks, f_bfree, f_bavail, f_files, f_ffree, f_favail, f_fsid, f_flag, f_namemax;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public int[] f_spare;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int statvfs(string path, out StatVfs buf);

        /// <summary>
        /// Total and available bytes of the volume holding pPath.
        /// </summary>
        private static void GetSpace(string pPath, out ulong pTotal, out ulong pFree)
        {
            // Win32NT selects the kernel32 call; every other platform value uses statvfs.
            if (PlatformID.Win32NT == Environment.OSVersion.Platform)
            {
                ulong iTotalFree;
                // pFree gets the bytes available to the caller, not the volume's total free bytes,
                // which is discarded.
                if (!GetDiskFreeSpaceEx(pPath, out pFree, out pTotal, out iTotalFree))
                {
                    throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                }
            }
            else
            {
                StatVfs vfs;
                if (0 != statvfs(pPath, out vfs))
                {
                    throw new System.IO.IOException(String.Format("Unable to read the free space of {0} (error {1})", pPath, Marshal.GetLastWin32Error()));
                }
                // Block counts times fragment size give bytes, and f_bavail counts the blocks free
                // to unprivileged users. Example: 1,000,000 blocks of 4096 bytes give
                // 4,096,000,000 bytes.
                pTotal = vfs.f_blocks * vfs.f_frsize;
                pFree = vfs.f_bavail * vfs.f_frsize;
            }
        }

        protected override ResourceCheckResult CoreTest()
        {
            OverseerLog.Write("Checking disk space of {0}", _ResourceDiskSpace.Path);
            ResourceCheckResult ret = new ResourceCheckResult();
            try
            {
                using (WNetImpersonator wni = new WNetImpersonator())
                {
                    // Only a path starting with \\ is treated as remote, using the resource's host
                    // name; a local path leaves MachineName empty, so no WNet login is made.
                    wni.MachineName = _ResourceDiskSpace.Path.StartsWith(@"\\") ? _ResourceDiskSpace.cHostName : "";
                    wni.SetCredential(_ResourceDiskSpace.PasswordID);
                    wni.DoWnet2Login = !wni.IsLocal;
                    wni.Lock();

                    ulong iTotal, iFree;
                    GetSpace(_ResourceDiskSpace.Path, out iTotal, out iFree);
                    // A zero-size volume gives 0% instead of dividing by zero. Example: 20 GiB
                    // free of 80 GiB is 25.0%, and 21,474,836,480 bytes / 1,048,576 is 20,480 MB.
                    double dPercent = 0 == iTotal ? 0 : 100.0 * iFree / iTotal;
                    double dMegabytes = iFree / 1048576.0;
                    string strFree = String.Format("{0:n0}MB ({1:n1}%) free on {2}", dMegabytes, dPercent, _ResourceDiskSpace.Path);
                    bool bFail;
                    // Only the unit chosen by FailIf is tested and stored in dData; every FailType
                    // other than MegabytesBelow uses the percentage.
                    if (ResourceDiskSpace.FailType.MegabytesBelow == _ResourceDiskSpace.FailIf)
                    {
                        ret.dData = dMegabytes;
                        // The test is strictly below, so free space equal to the limit passes.
                        bFail = dMegabytes < _ResourceDiskSpace.MegabytesFree;
                    }
                    else
                    {
                        ret.dData = dPercent;
                        bFail = dPercent < _ResourceDiskSpace.PercentFree;
                    }
                    ret.State = bFail ? ResourceState.Failure : ResourceState.Success;
                    if (bFail)
                    {
                        // E.g. "Only 512MB (2.5%) free on C:\".
                        ret.strError = String.Format("Only {0}", strFree);
                    }
                    else
                    {
                        ret.strInteractiveText = strFree;
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (Exception ex)
            {
                OverseerLog.Write("Exception: {0}", ex.ToString());
                ret.State = ResourceState.Failure;
                ret.strError = ex.Message;
            }
            return ret;
        }
    }
}
