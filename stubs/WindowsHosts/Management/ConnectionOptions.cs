// Stand-in for System.Management.ConnectionOptions (not Microsoft's code): the credentials and
// security settings for a WMI connection. This machine is reached without them (see ManagementScope),
// so they are only kept.
namespace System.Management
{
    public enum ImpersonationLevel
    {
        Default = 0,
        Anonymous = 1,
        Identify = 2,
        Impersonate = 3,
        Delegate = 4
    }

    public enum AuthenticationLevel
    {
        Unchanged = -1,
        Default = 0,
        None = 1,
        Connect = 2,
        Call = 3,
        Packet = 4,
        PacketIntegrity = 5,
        PacketPrivacy = 6
    }

    public class ConnectionOptions
    {
        public ConnectionOptions()
        {
            Impersonation = ImpersonationLevel.Impersonate;
            Authentication = AuthenticationLevel.Unchanged;
        }

        public string Username { get; set; }
        public string Password { get; set; }
        public string Authority { get; set; }
        public ImpersonationLevel Impersonation { get; set; }
        public AuthenticationLevel Authentication { get; set; }
        public bool EnablePrivileges { get; set; }
    }
}
