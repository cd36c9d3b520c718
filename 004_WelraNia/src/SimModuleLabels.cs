/// <summary>
/// Groups constant strings: two status placeholders for something not detected or not available,
/// and four labels naming a module, addon or plugin for different simulators.
/// </summary>
internal class SimModuleLabels
{
    internal const string NotDetected = "Not Detected";
    internal const string NotAvailable = "N/A";
    internal const string Msfs2020ModuleLabel = "CS MSFS (2020) Module";
    internal const string Msfs2024ModuleLabel = "CS MSFS 2024 Module";
    internal const string P3dAddonLabel = "CS P3D Addon";
    internal const string XPlanePluginLabel = "CS X-Plane Plugin";
}
