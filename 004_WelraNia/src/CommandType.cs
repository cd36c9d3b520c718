// ReSharper disable once CheckNamespace
internal enum CommandType : int
{
    /// <summary>
    /// None is -1, not zero. A zero-initialized field holds 0, which has no name here.
    /// </summary>
    None = -1,
    Start = 1,
    Stop = 2,
    Pause = 10,
    Resume = 11,
    Reset = 12,
    Reload = 20,
    Refresh = 30,
    Update = 31,
    Save = 40,
    SaveAs = 41,
    Load = 50,
    Import = 51,
    Export = 60,
    Print = 61,
    Copy = 62,
    Paste = 63,
    Cut = 64,
    Undo = 65,
    Redo = 66,
    Notify = 100,
    Acknowledge = 101,
    Reject = 102,
    Cancel = 103,
    Confirmed = 104,
    Expired = 105,
    Retry = 106,
    Abort = 107,
    Failed = 108,
}
