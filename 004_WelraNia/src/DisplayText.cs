/// <summary>
/// Holds the fixed placeholder strings shown when a value is missing.
/// </summary>
internal class DisplayText {
	internal const string NotDetected = "Not Detected";

	internal const string NotAvailable = "N/A";
}
