/// <summary>
/// Fixed labels for values that are missing or do not apply.
/// </summary>
internal class DisplayText {
	internal const string NotDetected = "Not Detected";

	internal const string NotApplicable = "N/A";
}
