// Proxy holder (missing class of the project): the factories that ProSimDataRefClient calls for its
// connection and its two models.
internal static class ConnectionProvider
{
    internal static object ze() => new ProSimSDK.ProSimConnect();

    internal static object zf() => new CockpitPanelState();

    internal static object zg() => new DataRefHandle();
}
