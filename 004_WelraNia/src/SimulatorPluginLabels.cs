/// <summary>
/// Holds fixed label strings: one name per simulator add-on, plus text for not-detected and
/// not-applicable cases.
/// </summary>
internal class SimulatorPluginLabels {
    // Constants
    internal const string NotDetectedText = "Not Detected";
    internal const string NotApplicableText = "N/A";
    internal const string MsfsModuleText = "CS MSFS Module";
    internal const string P3dAddonText = "CS P3D Addon";
    internal const string XPlanePluginText = "CS X-Plane Plugin";

    /// <summary>
    /// Instances carry no state, since every label is a compile-time constant read through the
    /// type.
    /// </summary>
    public SimulatorPluginLabels() { }
}
