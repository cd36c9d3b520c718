/// <summary>
/// Shared enumerations: a one-byte architecture choice, firmware update step codes, slot indexes 0
/// to 4, and datagram message ids.
/// </summary>
internal enum ArchChangeTo : byte
{
    None = 0,
    X86 = 1,
    X64 = 2,
}

/// <summary>
/// ProgressUpdate casts the raw 32-bit status straight into this type, so these numbers must match
/// the ones the device sends; Unknown is the default before any report arrives.
/// </summary>
internal enum FirmwareUpdateStep
{
    Unknown = -1,
    Idle = 0,
    /// <summary>
    /// Codes are grouped by tens: 10 to 13 for busy and error states, 40 to 42 for download steps,
    /// 50 to 53 for upload steps, and so on up to Done at 100.
    /// </summary>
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
/// The 4-byte id that starts every datagram between the app and the bridge.
/// </summary>
internal enum MessageId
{
    /// <summary>
    /// Invalid, at -1, lies outside all the other ids, which are positive.
    /// </summary>
    Invalid = -1,
    ToGui_Ping = 1,
    ToBridge_Pong = 2,
    ToBridge_Init = 10,
    ToBridge_ConfigurationUpdate = 11,
    ToBridge_Stop = 12,
    ToGui_StatusUpdate = 20,
    ToGui_DeviceUpdate = 30,
    ThirtyOne = 31,
    ToGui_ArchChangeRequired = 40,
    ToGui_RestartRequired = 41,
    ToBridge_RunConfigurator = 50,
    ToGui_RunConfigurator_Result = 51,
    ToBridge_FirmwareUpdate_DfuDeviceProbe = 60,
    ToGui_FirmwareUpdate_DfuDeviceProbeResultUpdate = 61,
    ToBridge_FirmwareUpdate_Init = 62,
    ToGui_FirmwareUpdate_Init_Result = 63,
    ToBridge_FirmwareUpdate_Start = 64,
    ToGui_FirmwareUpdate_ProgressUpdate = 65,
    ToBridge_FirmwareUpdate_Finalize = 66,
    ToBridge_TestMode_SetEnabled = 100,
    ToGui_TestMode_Cdu_ButtonInput = 101,
    ToGui_TestMode_DeviceInput = 102,
    ToBridge_TestMode_Cdu_OutputToCdu = 103,
    ToBridge_TestMode_Efis_OutputToEfis = 104,
    ToBridge_TestMode_Mcp_OutputToMcp = 105,
    ToBridge_TestMode_Cdu2_OutputToCdu = 106,
    ToBridge_TestMode_Fcu_OutputToFcu = 107,
    ToBridge_TestMode_EfisA320_OutputToEfis = 108,
    ToBridge_TestMode_Cdu2Boeing_OutputToCdu = 109,
}
