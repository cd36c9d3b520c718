/// <summary>
/// Device states banded by tens, Invalid being -1; implicit members count up, so Flashing is 42.
/// </summary>
internal enum StatusCode
{
	Invalid = -1,
	None,
	Ready = 10,
	Busy,
	Waiting,
	Paused,
	Preparing = 20,
	Downloading = 30,
	Uploading = 40,
	Verifying,
	Flashing,
	Error = 50,
	Timeout,
	ProtocolError,
	DeviceError,
	Cancelled = 60,
	Aborted,
	Completed = 70,
	Finished,
	Archived,
	Unsupported = 100
}
