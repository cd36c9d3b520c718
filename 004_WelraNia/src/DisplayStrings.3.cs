/// <summary>
/// Fixed display texts for values that are missing or unknown.
/// </summary>
internal class DisplayStrings
{
	internal const string NotDetected = "Not Detected";

	internal const string NotApplicable = "N/A";
}
