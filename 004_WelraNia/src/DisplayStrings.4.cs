/// <summary>
/// Fixed placeholder texts for a value that was not detected or is not available.
/// </summary>
internal class DisplayStrings
{
    internal const string NotDetected = "Not Detected";
    internal const string NotAvailable = "N/A";
}
