// Stand-in for System.ServiceProcess.ServiceControllerStatus (not Microsoft's code): the states a
// service can be in. On this machine only Running, StopPending and Stopped occur (see ServiceController).
namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }
}
