// ReSharper disable once CheckNamespace
internal enum ServiceState : int
{
    /// <summary>
    /// Idle is zero, so a new field starts as Idle.
    /// </summary>
    Idle = 0,
    Starting = 1,
    Running = 2,
    Stopping = 3,
    Stopped = 4,
}
