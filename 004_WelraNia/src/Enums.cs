internal enum ImageKind : byte
{
    None = 0,
    First = 1,
    Second = 2,
}

/// <summary>
/// Unknown is the report default before any reply is read. Values are cast directly from the
/// reply's Int32 field, so the numbers must not change.
/// </summary>
internal enum DfuStatus
{
    Unknown = -1,
    Idle = 0,
    Busy = 10,
    Timeout = 11,
    Failed = 12,
    Fault = 13,
    ReadOnly = 20,
    Reserved = 30,
    Download = 40,
    Verify = 41,
    Manifest = 42,
    Upload = 50,
    UploadData = 51,
    UploadEnd = 52,
    UploadFinish = 53,
    Abort = 60,
    Cancel = 61,
    Pause = 70,
    Resume = 71,
    Stop = 72,
    Done = 100,
}

internal enum SlotIndex
{
    Zero = 0,
    One = 1,
    Two = 2,
    Three = 3,
    Four = 4,
}

/// <summary>
/// HundredFive is the command StringSerializer sends.
/// </summary>
internal enum CommandCode
{
    Invalid = -1,
    One = 1,
    Two = 2,
    Ten = 10,
    Eleven = 11,
    Twelve = 12,
    Twenty = 20,
    Thirty = 30,
    ThirtyOne = 31,
    Forty = 40,
    FortyOne = 41,
    Fifty = 50,
    FiftyOne = 51,
    Sixty = 60,
    SixtyOne = 61,
    SixtyTwo = 62,
    SixtyThree = 63,
    SixtyFour = 64,
    SixtyFive = 65,
    SixtySix = 66,
    Hundred = 100,
    HundredOne = 101,
    HundredTwo = 102,
    HundredThree = 103,
    HundredFour = 104,
    HundredFive = 105,
}
