/// <summary>
/// Defines byte-backed Level values 0–2 and a five-step Stage sequence from Idle to Stopped.
/// </summary>
internal enum Level : byte {
    Low = 0,
    Medium = 1,
    High = 2,
}

internal enum Stage {
    Idle = 0,
    Starting = 1,
    Running = 2,
    Stopping = 3,
    Stopped = 4,
}
