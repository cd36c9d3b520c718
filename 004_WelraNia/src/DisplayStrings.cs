/// <summary>
/// Fixed status texts for values that are missing or don't apply.
/// </summary>
internal class DisplayStrings
{
    internal const string NotDetectedText = "Not Detected";
    internal const string NotApplicableText = "N/A";
}
