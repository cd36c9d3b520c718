// Proxy holder (missing class of the project): the factories that ProSimDataRefClient calls for its
// connection and its two models.
internal static class ConnectionProvider
{
    internal static object CreateConnection() => new ProSimSDK.ProSimConnect();

    internal static object CreateCockpitPanelState() => new CockpitPanelState();

    internal static object CreateDataRefHandle() => new DataRefHandle();
}
