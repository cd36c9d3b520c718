/// <summary>
/// Holds fixed display strings for missing or unavailable values.
/// </summary>
internal class StatusText
{
    internal const string NotDetectedText = "Not Detected";
    internal const string NotAvailableText = "N/A";
}
