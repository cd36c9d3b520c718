/// <summary>
/// Texts shown for missing device information
/// </summary>
internal class DisplayStrings
{
    /// <summary>
    /// These are constants, so their values are compiled into each caller.
    /// </summary>
    internal const string NotDetectedLabel = "Not Detected";

    internal const string NotAvailableLabel = "N/A";
}
