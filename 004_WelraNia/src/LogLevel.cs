/// <summary>
/// Log severities in ascending order, from Trace (0) to Critical (4).
/// </summary>
internal enum LogLevel
{
	Trace,
	Debug,
	Information,
	Warning,
	Critical
}
