// Stand-in for System.ServiceProcess.TimeoutException (not Microsoft's code): thrown by
// ServiceController.WaitForStatus when the service does not reach the state in the time given.
namespace System.ServiceProcess
{
    public class TimeoutException : SystemException
    {
        public TimeoutException(string pMessage) : base(pMessage) { }
    }
}
