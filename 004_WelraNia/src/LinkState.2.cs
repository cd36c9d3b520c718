// ReSharper disable once CheckNamespace
internal enum LinkState : int
{
    /// <summary>
    /// Unset is distinct from Unknown, which is the default of a zero-initialized field.
    /// </summary>
    Unset = -1,
    Unknown = 0,
    Preparing = 10,
    Connecting = 11,
    Connected = 12,
    Syncing = 13,
    Active = 20,
    Paused = 30,
    Suspended = 40,
    Resuming = 41,
    Recovering = 42,
    Pending = 50,
    Queued = 51,
    Deferred = 52,
    Cancelled = 53,
    Faulted = 60,
    Timeout = 61,
    Closing = 70,
    Closed = 71,
    Disposed = 72,
    Terminated = 100,
}
