/// <summary>
/// Defines strings.
/// </summary>
internal class DisplayConstants
{
    /// <summary>
    /// Gets the "Not Detected" string.
    /// </summary>
    internal const string NotDetected = "Not Detected";

    /// <summary>
    /// Gets the "N/A" string.
    /// </summary>
    internal const string NotAvailable = "N/A";
}
