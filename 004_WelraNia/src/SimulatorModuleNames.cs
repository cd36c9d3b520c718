/// <summary>
/// Holds fixed display strings: placeholder texts for values that are not detected or not
/// available, and the names of add-on modules for several simulators.
/// </summary>
internal class SimulatorModuleNames
{
    internal const string NotDetectedText = "Not Detected";

    internal const string NotAvailableText = "N/A";

    internal const string Msfs2020ModuleName = "CS MSFS (2020) Module";

    internal const string Msfs2024ModuleName = "CS MSFS 2024 Module";

    internal const string P3dAddonName = "CS P3D Addon";

    internal const string XPlanePluginName = "CS X-Plane Plugin";
}
