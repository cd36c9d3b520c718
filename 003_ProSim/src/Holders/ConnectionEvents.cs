using ProSimSDK;

// Proxy holder (missing class of the project): attaches ProSimDataRefClient's connection handlers.
internal static class ConnectionEvents
{
    internal static void AddOnConnectHandler(ProSimConnect connection, ProSimConnect.connectionChangedDelegate handler) => connection.onConnect += handler;

    internal static void AddOnDisconnectHandler(ProSimConnect connection, ProSimConnect.connectionChangedDelegate handler) => connection.onDisconnect += handler;

    internal static void AddOnDataChangedHandler(ProSimConnect connection, ProSimConnect.connectionChangedDelegate handler) => connection.onDataChanged += handler;
}
