/*
 * Checks a Windows service through the machine's service manager (with the resource's password for
 * another machine); a service that is down is started when the resource asks to restart it.
 */
using System;
using System.ServiceProcess;
using System.Threading;

namespace OverseerLib
{
    public class ServiceTester : ResourceTester
    {
        private ResourceService _ResourceService { get { return (ResourceService)_Resource; } }

        public ServiceTester(ResourceService pResource) : base(pResource) { }

        private string MachineName
        {
            // A blank or whitespace-only name becomes ".", which ServiceController takes as this
            // machine. Otherwise the trimmed name is used.
            get { return _ResourceService.MachineName.Trim().Length > 0 ? _ResourceService.MachineName.Trim() : "."; }
        }

        /// <summary>
        /// Only the IPC$ connection is requested, and only for a remote machine. DoLogonUser is
        /// left false, so no logon or impersonation happens. Lock has already run when this
        /// returns, so callers must dispose the result to disconnect.
        /// </summary>
        private WNetImpersonator Impersonate()
        {
            WNetImpersonator wni = new WNetImpersonator();
            wni.MachineName = _ResourceService.MachineName;
            wni.SetCredential(_ResourceService.PasswordID);
            wni.DoWnet2Login = !wni.IsLocal;
            wni.Lock();
            return wni;
        }

        public string GetServiceStatus()
        {
            using (WNetImpersonator wni = Impersonate())
            using (ServiceController sc = new ServiceController(_ResourceService.ServiceName, MachineName))
            {
                // Returns the enum name, e.g. "Running" or "Stopped".
                return sc.Status.ToString();
            }
        }

        public bool StartService()
        {
            using (WNetImpersonator wni = Impersonate())
            using (ServiceController sc = new ServiceController(_ResourceService.ServiceName, MachineName))
            {
                sc.Start();
                // WaitForStatus throws a System.ServiceProcess.TimeoutException if the service is
                // not running within 30 seconds. In that case the method ends by exception, and
                // the using blocks still dispose the controller and the connection.
                sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                return ServiceControllerStatus.Running == sc.Status;
            }
        }

        public bool StopService()
        {
            using (WNetImpersonator wni = Impersonate())
            using (ServiceController sc = new ServiceController(_ResourceService.ServiceName, MachineName))
            {
                sc.Stop();
                sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                return ServiceControllerStatus.Stopped == sc.Status;
            }
        }

        protected override ResourceCheckResult CoreTest()
        {
            OverseerLog.Write("Checking service {0} on {1}", _ResourceService.ServiceName, MachineName);
            ResourceCheckResult ret = new ResourceCheckResult();
            try
            {
                using (WNetImpersonator wni = Impersonate())
                using (ServiceController sc = new ServiceController(_ResourceService.ServiceName, MachineName))
                {
                    ServiceControllerStatus status = sc.Status;
                    bool bRunning = ServiceControllerStatus.Running == status;
                    // A restart needs three things, checked in this order: the service is down,
                    // RestartIfDown is set, and RestartAllowed() agrees. So RestartAllowed is only
                    // called for a down service with restarts enabled.
                    if (!bRunning && _ResourceService.RestartIfDown && RestartAllowed())
                    {
                        OverseerLog.Write("Restarting service {0} on {1}", _ResourceService.ServiceName, MachineName);
                        sc.Start();
                        sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    }
                    // bRunning and status still hold the state read before any restart, so a
                    // service restarted here is judged and reported as not running on this check.
                    // With FailIf eIsRunning a running service fails; with any other value a
                    // stopped one does.
                    bool bFail = ResourceService.FailType.eIsRunning == _ResourceService.FailIf ? bRunning : !bRunning;
                    ret.State = bFail ? ResourceState.Failure : ResourceState.Success;
                    // E.g. "Service Spooler is not running (Stopped)". This text goes into
                    // strError on failure and into strInteractiveText on success.
                    string strStatus = String.Format("Service {0} is {1}", _ResourceService.ServiceName, bRunning ? "running" : String.Format("not running ({0})", status));
                    if (bFail)
                    {
                        ret.strError = strStatus;
                    }
                    else
                    {
                        ret.strInteractiveText = strStatus;
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (Exception ex)
            {
                // Any other error, including the 30-second wait timing out after a restart, is
                // logged in full and reported as a failure with its message.
                OverseerLog.Write("Exception: {0}", ex.ToString());
                ret.State = ResourceState.Failure;
                ret.strError = ex.Message;
            }
            return ret;
        }
    }
}
