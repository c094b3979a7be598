
/*
 * Numbers service states from Stopped = 1, so the default value 0 has no named member.
 */
namespace DrataTec.Constants
{
    internal enum ServiceStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7,
        Error = 8
    }
}
