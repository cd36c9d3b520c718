using ProSimSDK;

// Proxy holder (missing class of the project): the connect call of ProSimDataRefClient's loop.
internal static class Connector
{
    internal static void Connect(ProSimConnect connection, string host, bool autoReconnect) => connection.Connect(host, autoReconnect);
}
