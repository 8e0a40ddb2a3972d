// Stand-in for System.Management.ManagementScope (not Microsoft's code): a WMI namespace on a
// machine. Only root\cimv2 of this machine can be connected; it is answered from /proc (see
// WqlSelect). Any other machine fails on Connect as an unreachable one does on Windows.
using System.Runtime.InteropServices;
using WindowsHosts;

namespace System.Management
{
    public class ManagementScope
    {
        private string _Path;
        private ConnectionOptions _Options;
        private bool _IsConnected = false;

        public ManagementScope()
            : this(@"\\.\root\cimv2", null)
        {
        }

        public ManagementScope(string path)
            : this(path, null)
        {
        }

        public ManagementScope(string path, ConnectionOptions options)
        {
            _Path = string.IsNullOrEmpty(path) ? @"\\.\root\cimv2" : path;
            _Options = options ?? new ConnectionOptions();
        }

        public ConnectionOptions Options
        {
            get { return _Options; }
            set { _Options = value ?? new ConnectionOptions(); }
        }

        public bool IsConnected
        {
            get { return _IsConnected; }
        }

        public void Connect()
        {
            string strMachine = ".";
            string strNamespace = _Path.Replace('/', '\\');
            if (strNamespace.StartsWith(@"\\"))
            {
                int iEnd = strNamespace.IndexOf('\\', 2);
                strMachine = iEnd < 0 ? strNamespace.Substring(2) : strNamespace.Substring(2, iEnd - 2);
                strNamespace = iEnd < 0 ? "" : strNamespace.Substring(iEnd + 1);
            }
            if (!HostMachine.IsLocal(strMachine))
            {
                // what Windows reports for a machine it cannot reach (RPC_S_SERVER_UNAVAILABLE)
                throw new COMException(string.Format("The RPC server is unavailable ({0}).", strMachine), unchecked((int)0x800706BA));
            }
            if (!string.Equals(strNamespace.Trim('\\'), @"root\cimv2", StringComparison.OrdinalIgnoreCase))
            {
                throw new ManagementException("Invalid namespace " + _Path);
            }
            _IsConnected = true;
        }
    }
}
