using ProSimSDK;

// Proxy holder (missing class of the project): attaches ProSimDataRefClient's connection handlers.
internal static class ConnectionEvents
{
    internal static void nj(ProSimConnect connection, ProSimConnect.connectionChangedDelegate handler) => connection.onConnect += handler;

    internal static void nk(ProSimConnect connection, ProSimConnect.connectionChangedDelegate handler) => connection.onDisconnect += handler;

    internal static void nl(ProSimConnect connection, ProSimConnect.connectionChangedDelegate handler) => connection.onDataChanged += handler;
}
