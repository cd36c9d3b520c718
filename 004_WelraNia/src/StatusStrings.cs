/*
 * Shared display texts for a device or value that is missing.
 */
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;

#pragma warning disable

class StatusStrings
{
    internal const string NotDetected = "Not Detected";
    internal const string NotAvailable = "N/A";
}
