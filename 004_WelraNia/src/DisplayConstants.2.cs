/// <summary>
/// Fixed display texts for a value that was not detected or doesn't apply.
/// </summary>
internal class DisplayConstants
{
    internal const string NotDetected = "Not Detected";
    internal const string NotApplicable = "N/A";
}
