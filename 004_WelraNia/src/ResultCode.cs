/// <summary>
/// Outcome codes in numeric bands; unlisted members count on, so Stop is 11 and Visible 105.
/// </summary>
internal enum ResultCode
{
	Unknown = -1,
	Success = 1,
	Partial = 2,
	Start = 10,
	Stop,
	Reset,
	Stalled = 20,
	Timeout = 30,
	Retry,
	Cancel = 40,
	Abort,
	Ignore = 50,
	Skip,
	Pending = 60,
	Queued,
	Running,
	Sending,
	Receiving,
	Verified,
	Rejected,
	Accepted = 100,
	Declined,
	Revoked,
	Expired,
	Hidden,
	Visible
}
