/// <summary>
/// Define strings constants
/// </summary>
internal class SimulatorNames
{
    /// <summary>
    /// The first two constants are placeholder texts, and the three after them are fixed component
    /// labels.
    /// </summary>
    internal const string NotDetected = "Not Detected";
    internal const string NotApplicable = "N/A";
    internal const string MsfsModule = "CS MSFS Module";
    internal const string P3dAddon = "CS P3D Addon";
    internal const string XPlanePlugin = "CS X-Plane Plugin";

    /// <summary>
    /// The empty constructor sets nothing, since every member is a constant.
    /// </summary>
    public SimulatorNames() 
    {
    }            
}
