/*
 * Gives the checks of another machine the rights of a stored password (Credential): Lock logs the
 * user on and impersonates it (DoLogonUser, e.g. for event-log permissions) and/or connects to the
 * machine's IPC$ share with it (DoWnet2Login, for remote access), both through Windows' own APIs;
 * UnLock and Dispose undo what Lock did. Nothing is done for this machine or without a password.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using Microsoft.Win32;

namespace OverseerLib
{
    public class WNetImpersonator : IDisposable
    {
        /// <summary>
        /// The fields are laid out in sequence with Unicode strings to match the Win32 NETRESOURCE
        /// read by WNetAddConnection2, so their order must not change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NETRESOURCE
        {
            public ResourceScope dwScope;
            public netResourceType dwType;
            public ResourceDisplayType dwDisplayType;
            public ResourceUsage dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out IntPtr phToken);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection2(ref NETRESOURCE lpNetResource, string lpPassword, string lpUserName, int dwFlags);

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetCancelConnection2(string lpName, int dwFlags, bool fForce);

        /// <summary>
        /// With the new-credentials logon type, the token keeps the current local identity and uses
        /// the given user only for outbound network access. This logon type works only with the
        /// WinNT50 provider.
        /// </summary>
        private const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
        private const int LOGON32_PROVIDER_WINNT50 = 3;

        /// <summary>
        /// These hold what Lock has done: the logon token, the impersonation begun with it, and the
        /// remote name of the open connection. UnLock resets each one to these initial values, and
        /// Lock checks them to skip steps already done.
        /// </summary>
        private IntPtr _Token = IntPtr.Zero;
        private WindowsImpersonationContext _Impersonation = null;
        private string _strConnection = null;

        public string MachineName { get; set; }
        public bool DoLogonUser { get; set; }
        public bool DoWnet2Login { get; set; }

        /// <summary>
        /// As stored: "DOMAIN\user" or "user" (null without a password).
        /// </summary>
        public string UserName { get; private set; }
        public string Password { get; private set; }

        public WNetImpersonator()
        {
            MachineName = "";
        }

        public void SetCredential(int pPasswordID)
        {
            // If no credential is found, UserName and Password keep their earlier values (null on
            // a new object), and Lock then does nothing.
            Credential cred = Credential.GetByID(pPasswordID);
            if (null != cred)
            {
                UserName = cred.Username;
                Password = cred.Password;
            }
        }

        public string DomainName
        {
            // "CORP\bob" gives "CORP". A name without a backslash gives null, which Lock replaces
            // with ".".
            get { return null != UserName && UserName.Contains("\\") ? UserName.Split('\\')[0].Trim() : null; }
        }

        public string UserWithoutDomain
        {
            // "CORP\bob" gives "bob". A name without a backslash is returned unchanged.
            get { return null != UserName && UserName.Contains("\\") ? UserName.Split('\\')[1].Trim() : UserName; }
        }

        public SecureString SecurePassword
        {
            get
            {
                if (null == Password)
                {
                    return null;
                }
                // A new read-only SecureString is built on every read, so each caller gets its own
                // instance.
                SecureString ss = new SecureString();
                foreach (char c in Password)
                {
                    ss.AppendChar(c);
                }
                ss.MakeReadOnly();
                return ss;
            }
        }

        /// <summary>
        /// "", ".", "localhost", 127.0.0.1 or this machine's name (also as name.domain).
        /// </summary>
        public bool IsLocal
        {
            get
            {
                // Leading backslashes are dropped, so \\SRV1 is compared as SRV1. With this
                // machine named SRV1, "srv1" and "srv1.corp.local" count as local, but "srv10"
                // does not.
                string strName = (MachineName ?? "").Trim().TrimStart('\\');
                return 0 == strName.Length || "." == strName || "127.0.0.1" == strName
                    || String.Equals(strName, "localhost", StringComparison.OrdinalIgnoreCase)
                    || String.Equals(strName, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                    || strName.StartsWith(Environment.MachineName + ".", StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Major.minor of the machine's Windows, from its registry (this machine: OverseerApp).
        /// </summary>
        public double RemoteMachineWindowsVersion
        {
            get
            {
                if (IsLocal)
                {
                    return OverseerApp.GetInstance(null).LocalWindowsVersion;
                }
                using (RegistryKey hklm = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, MachineName.Trim()))
                using (RegistryKey key = hklm.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
                {
                    // CurrentVersion, e.g. "6.1", is parsed with the invariant culture, so the dot
                    // is the decimal separator whatever the locale.
                    return double.Parse((string)key.GetValue("CurrentVersion"), System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        public void Lock()
        {
            // The guard tests UserName only, so a credential with a user name but no password
            // still goes ahead.
            if (IsLocal || null == UserName)
            {
                return;
            }
            // Each step is skipped when its state is already set, so calling Lock again does not
            // log on or connect a second time.
            if (DoLogonUser && IntPtr.Zero == _Token)
            {
                if (!LogonUser(UserWithoutDomain, DomainName ?? ".", Password, LOGON32_LOGON_NEW_CREDENTIALS, LOGON32_PROVIDER_WINNT50, out _Token))
                {
                    // LogonUser is declared with SetLastError, so the error code read right after
                    // the failed call belongs to it.
                    throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                }
                // The impersonation applies to the calling thread until UnLock undoes it.
                _Impersonation = WindowsIdentity.Impersonate(_Token);
            }
            if (DoWnet2Login && null == _strConnection)
            {
                NETRESOURCE nr = new NETRESOURCE();
                nr.dwScope = ResourceScope.RESOURCE_GLOBALNET;
                nr.dwType = netResourceType.RESOURCETYPE_ANY;
                nr.dwDisplayType = ResourceDisplayType.RESOURCEDISPLAYTYPE_SHARE;
                nr.dwUsage = ResourceUsage.RESOURCEUSAGE_CONNECTABLE;
                // E.g. MachineName "\\SRV1" connects to \\SRV1\IPC$. No local name is given, so no
                // drive letter is mapped.
                nr.lpRemoteName = String.Format(@"\\{0}\IPC$", MachineName.Trim().TrimStart('\\'));
                // The full UserName, domain included, is passed here, unlike LogonUser, which
                // takes user and domain separately. Flags of 0 make the connection non-persistent.
                int iResult = WNetAddConnection2(ref nr, Password, UserName, 0);
                if (0 != iResult)
                {
                    throw new System.ComponentModel.Win32Exception(iResult);
                }
                // The name is recorded only after success, so UnLock cancels only a connection
                // that was made, and a later Lock tries again.
                _strConnection = nr.lpRemoteName;
            }
        }

        public void UnLock()
        {
            if (null != _strConnection)
            {
                // Steps are undone in reverse order of Lock: the connection first, then the
                // impersonation, then the token. fForce true drops the connection even if files
                // are open on it.
                WNetCancelConnection2(_strConnection, 0, true);
                _strConnection = null;
            }
            if (null != _Impersonation)
            {
                _Impersonation.Undo();
                _Impersonation = null;
            }
            if (IntPtr.Zero != _Token)
            {
                CloseHandle(_Token);
                _Token = IntPtr.Zero;
            }
        }

        public void Dispose()
        {
            // Each field is reset after it is undone, so disposing more than once does nothing
            // further.
            UnLock();
        }
    }
}
